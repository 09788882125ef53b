/*
 * Opens screens reachable from the main menu against a freshly started StandInAmplifier joined
 * through TestHost.Connect, and asserts that each screen opens with the expected title, status or
 * question. Each test connects one AxisManager, exercises the screen, and disconnects in finally,
 * so the next test in the Communication collection starts without a live connection. The restore
 * test pumps messages itself and answers its confirmation boxes with a WinForms timer.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00000;
using CalvaVik.SetupSystem.SS00002;
using CalvaVik.SetupSystem.SS00090;
using CalvaVik.SetupSystem.SS00100;
using CalvaVik.SetupSystem.SS01050;
using CalvaVik.SetupSystem.SS10000;
using Xunit;

namespace CalvaVik.SetupSystem.Tests
{
    /// <summary>メイン画面のメニューから開く画面が、起動直後のアンプで正しく開くこと</summary>
    [Collection("Communication")]
    public class SweepTests
    {
        public SweepTests()
        {
            // The TuningTests instance is created only for what its constructor prepares and is
            // thrown away at once.
            new TuningTests();   // データベース・設定・機能名称の準備はチューニングのテストと同じ
        }

        /// <summary>
        /// 機能 ▸ 調整: FunctionManager.Exec_ServoTuneExec* とウィザードが開く前に見るアンプステータス（302/000・301/000）が
        /// 電源投入直後のアンプで「実行可」になり、内部指令と外部指令の画面がそれぞれの名前で開く
        /// </summary>
        [Fact]
        public void TuningWindowsStartOnAFreshAmplifier()
        {
            using (var amp = new AmpStandIn.StandInAmplifier(0).Start())
            {
                AxisManager axis = TestHost.Connect(amp);
                try
                {
                    string reason;
                    // When a status check fails, reason holds its explanation and becomes the
                    // assertion message.
                    Assert.True(TuningExecExternal.IsAmpStatusExecutable(axis, out reason), reason);
                    Assert.True(TuningWizard.IsAmpStatusExecutable(axis, out reason), reason);
                    using (var internalCommand = new TuningExecInternal())
                    using (var externalCommand = new TuningExecExternal())
                    {
                        // Both forms are only constructed, never shown, so the differing captions
                        // come from construction alone.
                        Assert.NotEqual(externalCommand.Text, internalCommand.Text);
                    }
                }
                finally
                {
                    axis.DisConnect();
                }
            }
        }

        /// <summary>機能 ▸ ポイントデータ ▸ アンプからファイルへ: 転送画面の題がアンプからの受信を示す（FunctionManager.Exec_PointDataTransfer の手順）</summary>
        [Fact]
        public void PointDataTransferToFileIsTitledAsReceiving()
        {
            using (var amp = new AmpStandIn.StandInAmplifier(0).Start())
            {
                AxisManager axis = TestHost.Connect(amp);
                try
                {
                    using (var trans = new FrmPointDataTransmission())
                    {
                        trans.TransferMode = FrmPointDataTransmission.TypeTransferMode.ToFile;
                        trans.OpenKBN = FrmSS00101.OPEN_KBN.AMP;
                        trans.Axis = axis;
                        // Mode, source and axis are all assigned before Init, and the caption is
                        // read only after Show.
                        trans.Init();
                        trans.Show();
                        // The caption must contain the resource text SS02300_002, not equal it, so
                        // other words may surround it.
                        Assert.Contains(ApplicationResourceManager.GetString("SS02300_002"), trans.Text);
                        trans.Close();
                    }
                }
                finally
                {
                    axis.DisConnect();
                }
            }
        }

        /// <summary>機能 ▸ パラメータ ▸ データテーブルの復元: 開始の確認が復元を尋ねる（取り消すと何も送らずに閉じる）</summary>
        [Fact]
        public void DataTableRestoreAsksToRestore()
        {
            using (var amp = new AmpStandIn.StandInAmplifier(0).Start())
            {
                AxisManager axis = TestHost.Connect(amp);
                var shown = new List<string>();
                try
                {
                    var frm = new SS02050.FrmSS02052();
                    // The timer runs on the UI thread every 50 ms during the DoEvents loop below.
                    // On each tick it records the text of every open message box and answers it
                    // with Cancel.
                    using (var timer = new System.Windows.Forms.Timer { Interval = 50 })
                    {
                        timer.Tick += (s, e) =>
                        {
                            foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                            {
                                // The box text is read by reflection from its private msgbox_text
                                // field.
                                shown.Add((string)box.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(box));
                                box.DialogResult = DialogResult.Cancel;
                            }
                        };
                        timer.Start();
                        frm.OpenKBN = FrmSS00101.OPEN_KBN.AMP;
                        frm.Axis = axis;
                        frm.Init();
                        // The confirmation question is expected to appear once loading begins, and
                        // the timer cancels it.
                        if (frm.PrepareLoad()) { frm.BeginLoad(); }
                        var sw = Stopwatch.StartNew();
                        // Pumps messages so the timer can fire and the form can close after the
                        // cancel. The 15000 ms limit ends the wait if the form never closes, and
                        // the assertions then report what was shown.
                        while (!frm.IsDisposed && sw.ElapsedMilliseconds < 15000) { Application.DoEvents(); Thread.Sleep(10); }
                    }
                    // Exactly one box must have appeared, and its text must equal the confirmation
                    // message, so any further box after the cancel fails this equality.
                    Assert.Equal(new[] { MessageManager.GetMessage("MSG_02050_C002") }, shown);
                    Assert.Contains("restore", shown[0]);
                }
                finally
                {
                    axis.DisConnect();
                }
            }
        }
    }
}
