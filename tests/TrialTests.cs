using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00000;
using CalvaVik.SetupSystem.SS00010;
using CalvaVik.SetupSystem.SS00050;
using CalvaVik.SetupSystem.SS00051.Services;
using CalvaVik.SetupSystem.SS00070;
using CalvaVik.SetupSystem.SS00090;
using CalvaVik.SetupSystem.SS00091;
using CalvaVik.SetupSystem.SS00100;
using CalvaVik.SetupSystem.SS00002;
using Xunit;
using static CalvaVik.SetupSystem.Tests.TestHost;

namespace CalvaVik.SetupSystem.Tests
{
    /// <summary>試運転・自動調整・オフセット調整（049 050 051 052）を、FunctionManager（005）と同じ作り方の画面でスタンドインに対して動かす。</summary>
    [Collection("Communication")]
    public class TrialTests
    {
        /// <summary>
        /// The one project for the test: Open hands it to every screen, and Connect registers each
        /// axis in its AxisInfo.
        /// </summary>
        private readonly ProjectManager project;
        /// <summary>閉じたモーダル画面（確認・結果）の文言</summary>
        private readonly List<string> dialogs = new List<string>();

        /// <summary>
        /// xUnit builds a new instance for each test, so this setup runs before every test and each
        /// test starts with an empty dialogs list.
        /// </summary>
        public TrialTests()
        {
            // The database path is built from the test output directory, so the database is
            // expected in its Database folder.
            DataManager.DatabasePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Database", "AmpDescription.db3");
            TestHost.PlaceShippedFiles("setup.config", Path.Combine("MotorFiles", "MotorVersion"));
            // Create sets up the Instance whose CommunicationManager carries every request in this
            // class: Service, ReadInt and the direct address writes.
            ApplicationSettingsManager.Create();
            project = new ProjectManager();
            // Each module's name is just its enum name. That is the same string the tests pass as
            // module.ToString() when they build expected completion messages.
            SystemConstant.ModuleNames = Enum.GetValues(typeof(SystemConstant.Module_Type)).Cast<SystemConstant.Module_Type>()
                .ToDictionary(t => t, t => t.ToString());
        }

        private AxisManager Connect(AmpStandIn.StandInAmplifier amp)
        {
            var axis = new AxisManager("1");
            axis.ConnectType = AxisManager.ConnectDeviceType.Network;
            axis.NetworkConnect = "127.0.0.1";
            axis.NetworkPort = amp.Port.ToString();
            axis.Connect();
            project.AxisInfo.Add(axis.AxisNo, axis);
            return axis;
        }

        /// <summary>FunctionManager.Exec_* と execFuncModeless の手順で機能画面を開く</summary>
        private T Open<T>(T frm, AxisManager axis) where T : FrmSS00101
        {
            // The context is set before Init, and PrepareLoad must return true or the test fails
            // at once.
            frm.OpenKBN = FrmSS00101.OPEN_KBN.AMP;
            frm.Axis = axis;
            frm.ProjectManager = project;
            frm.Init();
            Assert.True(frm.PrepareLoad());
            // A screen with IsDefaultLoad is shown directly, and any other starts loading with
            // BeginLoad. So callers wait for Visible or IsDisposed instead of assuming the form is
            // up when Open returns.
            if (frm.IsDefaultLoad) frm.Show();
            else frm.BeginLoad();
            return frm;
        }

        /// <summary>出てきたモーダル画面を OK で閉じ、その文言を残す（UI スレッドのタイマ）</summary>
        private Timer AnswerDialogs()
        {
            // A WinForms timer ticks on the UI thread only while messages are pumped. It therefore
            // answers dialogs during PumpUntil waits and inside the modal loops the screens run,
            // every 150 ms.
            var timer = new Timer { Interval = 150 };
            timer.Tick += (s, e) =>
            {
                // ToArray takes a snapshot of OpenForms, because closing a dialog inside the loop
                // would change the collection being enumerated.
                foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                {
                    // Only modal forms are answered; the screen under test and other modeless
                    // forms are left open.
                    if (!f.Modal) continue;
                    // Mono の MessageBox は本文を子コントロールでなく自前の欄に持つ
                    string body = f.GetType().GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                        .Where(x => x.FieldType == typeof(string)).Select(x => x.GetValue(f) as string).FirstOrDefault(t => !string.IsNullOrEmpty(t) && t != f.Text);
                    // The body is the first non-empty private string field that differs from the
                    // title. The texts of all child controls are appended, so a test can match a
                    // message wherever the dialog keeps it.
                    dialogs.Add(f.Text + ": " + body + " " + string.Join(" ", Texts(f)));
                    // 設定画面は実行ボタンで閉じる（閉じるときに書き込む）
                    var execute = f.Controls.Find("btnExecute", true).FirstOrDefault() as Button;
                    // Clicking btnExecute takes the dialog's own closing path. Any other modal
                    // form gets DialogResult OK, which closes a modal form in WinForms. A dialog
                    // still open at the next tick is recorded again.
                    if (execute != null) execute.PerformClick();
                    else f.DialogResult = DialogResult.OK;
                }
            };
            timer.Start();
            // Callers wrap the timer in using, so disposing it at the end of the block stops the
            // answering.
            return timer;
        }

        /// <summary>
        /// Walks the control tree depth first. It yields each child's non-empty Text before
        /// descending into that child; the root's own Text is not included.
        /// </summary>
        private static IEnumerable<string> Texts(Control c)
        {
            foreach (Control child in c.Controls)
            {
                if (!string.IsNullOrEmpty(child.Text)) yield return child.Text;
                foreach (string t in Texts(child)) yield return t;
            }
        }

        /// <summary>
        /// Sends one raw service string on the axis and asserts the exchange succeeded. It returns
        /// the first reply split into fields by ParseRecieveData; RunsToCompletion checks field 2
        /// of such a reply.
        /// </summary>
        private static string[] Service(AxisManager axis, string service)
        {
            var req = new RequestProcess(axis.AxisNumber);
            req.SendService.Add(service);
            ApplicationSettingsManager.Instance.CommunicationManager.EntryRequestProcess(req);
            Assert.Equal(CommunicationResult.Success, req.Result);
            return TestOperationTuningService.ParseRecieveData(req.RecvService[0]);
        }

        /// <summary>
        /// Reads one item of size bytes at address and parses the reply's hex string as a base-16
        /// Int32. A 4-byte value comes back as two's complement, so "FFFFFF06" gives -250. A 2-byte
        /// value is not sign-extended, so "FFF6" gives 65526, which is why 2-byte checks compare
        /// with 0xFFF6 or a ushort cast.
        /// </summary>
        private static int ReadInt(AxisManager axis, int address, int size)
        {
            var req = new RequestProcess(axis.AxisNumber);
            req.SendService.Add(AddressParameterReadService.CreateSendServiceString(address, (byte)size, 1));
            ApplicationSettingsManager.Instance.CommunicationManager.EntryRequestProcess(req);
            Assert.Equal(CommunicationResult.Success, req.Result);
            return Convert.ToInt32(AddressParameterReadService.GetValueString(req.RecvService[0]), 16);
        }

        /// <summary>JOG（型01）で正方向へ少し動かして止める</summary>
        private static void JogAway(AxisManager axis)
        {
            // The service strings go out in this fixed order, and Service asserts each one, so a
            // rejected step fails the test at that point.
            Service(axis, "A60101");
            Service(axis, "A60103");
            Service(axis, "A60104");
            System.Threading.Thread.Sleep(200);
            Service(axis, "A60107");
            Service(axis, "A60100");
        }

        /// <summary>
        /// The test jogs off zero first, so that reading 0 afterwards shows the clear screen reset
        /// the position.
        /// </summary>
        [Fact]
        public void EncoderClearZeroesThePosition()
        {
            using (var amp = new AmpStandIn.StandInAmplifier(0).Start())
            {
                AxisManager axis = Connect(amp);
                try
                {
                    JogAway(axis);
                    Assert.NotEqual(0, ReadInt(axis, AmpStandIn.StandInAmplifier.AddrPosition, 4));
                    using (AnswerDialogs())
                    {
                        var frm = Open(new SS04000.FrmSS04050(), axis);
                        // No Close is called: the clear screen must close itself once its dialogs
                        // are answered. If it never does, the joined dialog texts become the
                        // failure message.
                        Assert.True(PumpUntil(() => frm.IsDisposed), string.Join(" | ", dialogs));
                    }
                    Assert.Equal(0, ReadInt(axis, AmpStandIn.StandInAmplifier.AddrPosition, 4));
                }
                finally
                {
                    axis.DisConnect();
                }
            }
        }

        /// <summary>確認 → 準備 → 起動 → 継続の問い合わせで正常完了を受け、完了の案内を出して閉じる</summary>
        private void RunsToCompletion(Func<FrmSS00101> create, SystemConstant.Module_Type module, Action<AxisManager> written = null)
        {
            // Shared by the screens that run one operation and then close themselves. create
            // supplies a fresh form for each call, and written runs extra address checks once the
            // amplifier is confirmed idle.
            using (var amp = new AmpStandIn.StandInAmplifier(0).Start())
            {
                AxisManager axis = Connect(amp);
                try
                {
                    using (AnswerDialogs())
                    {
                        var frm = Open(create(), axis);
                        Assert.True(PumpUntil(() => frm.IsDisposed), string.Join(" | ", dialogs));
                    }
                    // Only the last recorded dialog is checked, so the completion notice must be
                    // the final modal shown. Its expected text is built from MSG_I062 and the
                    // module's enum name.
                    Assert.Contains(MessageManager.GetMessage("MSG_I062", module.ToString()), dialogs.Last());
                    // 処理は終わっている（次の準備を受け付ける）
                    Assert.Equal("00", Service(axis, "A60401")[2]);
                    // The optional check runs while the axis is still connected, before finally
                    // disconnects it.
                    if (written != null) written(axis);
                }
                finally
                {
                    axis.DisConnect();
                }
            }
        }

        [Fact]
        public void MagneticPoleDetectionRunsToCompletion()
        {
            RunsToCompletion(() => new SS04000.FrmSS04040(), SystemConstant.Module_Type.MAGNETIC_POLE_POSITION_INFERENCE);
        }

        [Fact]
        public void EncoderBaudrateSettingRunsToCompletion()
        {
            // 設定画面の既定（4 Mbps = 01）が 150/510 のアドレス F302 に書かれる
            RunsToCompletion(() => new SS04000.FrmSS04070_EncoderBaudrate(), SystemConstant.Module_Type.ENCODER_BAUDRATE_SETTING,
                axis => Assert.Equal(1, ReadInt(axis, 0xF302, 1)));
        }

        /// <summary>
        /// Searches the whole control tree for name and casts the first match. First throws if no
        /// control has that name, and the cast throws on a different type, so a renamed or retyped
        /// control fails the test at this point.
        /// </summary>
        private static T Find<T>(Control root, string name) where T : Control
        {
            return (T)root.Controls.Find(name, true).First();
        }

        [Fact]
        public void VelocityJogMovesWhilePlusIsHeld()
        {
            using (var amp = new AmpStandIn.StandInAmplifier(0).Start())
            {
                AxisManager axis = Connect(amp);
                try
                {
                    using (AnswerDialogs())
                    {
                        var frm = Open(new SS04000.FrmSS04010(), axis);
                        // 押している間だけ動く方式は X のマウスボタンの状態でボタンの離しを見る（PointDataTests の JOG が試す）。
                        // ここではボタンで止める方式にする（切り替えの注意は AnswerDialogs が閉じる）
                        Find<RadioButton>(frm, "rdoStopModeButton").Checked = true;
                        // The wait for Visible covers screens that Open left still loading through
                        // BeginLoad.
                        Assert.True(PumpUntil(() => frm.Visible), string.Join(" | ", dialogs));
                        // 移動条件の速度（150/210）を 2500 に設定すると、JOG はその速度で動く
                        Find<Button>(frm, "btnSet").PerformClick();
                        // 2500 is entered as the eight-digit hex string "000009C4".
                        Find<SS04200.CtrlMoveCondition>(frm, "movecon1").Value = 2500.ToString("X8");
                        // The value is entered between clicks on btnSet and btnInputCommit, the
                        // same pair the manual-offset test uses.
                        Find<Button>(frm, "btnInputCommit").PerformClick();
                        Find<RadioButton>(frm, "rdoServoOn").Checked = true;
                        Assert.True(PumpUntil(() => ReadInt(axis, AmpStandIn.StandInAmplifier.AddrServoOn, 1) == 1), "servo on: " + string.Join(" | ", dialogs));
                        var plus = Find<CheckBox>(frm, "chkPlusMove");
                        plus.Checked = true;
                        Assert.True(PumpUntil(() => ReadInt(axis, AmpStandIn.StandInAmplifier.AddrPosition, 4) > 100), "plus: " + string.Join(" | ", dialogs));
                        Assert.Equal(2500, ReadInt(axis, AmpStandIn.StandInAmplifier.AddrSpeed, 4));
                        plus.Checked = false;
                        // Unchecking plus stops the jog, and speed 0 marks the stop. The position
                        // read right after that is the value the monitor must show.
                        Assert.True(PumpUntil(() => ReadInt(axis, AmpStandIn.StandInAmplifier.AddrSpeed, 4) == 0), "stop: " + string.Join(" | ", dialogs));
                        int stopped = ReadInt(axis, AmpStandIn.StandInAmplifier.AddrPosition, 4);
                        // モニタ欄に止まった位置が出る
                        var position = (SS04000.CtrlMonitorData)typeof(SS04000.FrmBaseSS04000)
                            .GetField("mntData1", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(frm);
                        // mntData1 is declared on the base class FrmBaseSS04000, so it is read by
                        // reflection. Its Value is compared as eight hex digits; a stop at 250,
                        // for example, must show "000000FA".
                        Assert.True(PumpUntil(() => position.Value == stopped.ToString("X8")), position.Value);
                        frm.Close();
                        // Close is followed by a wait for disposal, so the servo-off read after
                        // the using block sees the state the screen left behind.
                        Assert.True(PumpUntil(() => frm.IsDisposed), "close: " + string.Join(" | ", dialogs));
                    }
                    // 閉じると試運転を終える（サーボオフ）
                    Assert.Equal(0, ReadInt(axis, AmpStandIn.StandInAmplifier.AddrServoOn, 1));
                }
                finally
                {
                    axis.DisConnect();
                }
            }
        }

        [Fact]
        public void AnalogAutoOffsetRunsToCompletion()
        {
            RunsToCompletion(() => new SS04200.FrmSS04210(), SystemConstant.Module_Type.ANALOG_AUTO_OFFSET);
        }

        [Fact]
        public void AnalogAddAutoOffsetRunsToCompletion()
        {
            RunsToCompletion(() => new SS04200.FrmSS04220(), SystemConstant.Module_Type.ANALOG_ADD_AUTO_OFFSET);
        }

        /// <summary>
        /// Each row pairs a manual offset screen with the address it must write.
        /// </summary>
        [Theory]
        [InlineData(typeof(SS04200.FrmSS04230), 0xF310)]
        [InlineData(typeof(SS04200.FrmSS04240), 0xF312)]
        public void AnalogManualOffsetWritesTheEnteredOffset(System.Type form, int address)
        {
            using (var amp = new AmpStandIn.StandInAmplifier(0).Start())
            {
                AxisManager axis = Connect(amp);
                try
                {
                    using (AnswerDialogs())
                    {
                        var frm = Open((FrmSS00101)Activator.CreateInstance(form), axis);
                        Assert.True(PumpUntil(() => frm.Visible), string.Join(" | ", dialogs));
                        var offset = Find<SS04200.CtrlMoveCondition>(frm, "ctrlOffset");
                        Find<Button>(frm, "btnSet").PerformClick();
                        offset.Value = "FFF6";   // -10 mV
                        Find<Button>(frm, "btnInputCommit").PerformClick();
                        // The 2-byte read is not sign-extended, so the entered FFF6 comes back as
                        // 65526 and is compared with 0xFFF6.
                        Assert.True(PumpUntil(() => ReadInt(axis, address, 2) == 0xFFF6), string.Join(" | ", dialogs));
                        frm.Close();
                        Assert.True(PumpUntil(() => frm.IsDisposed), string.Join(" | ", dialogs));
                    }
                }
                finally
                {
                    axis.DisConnect();
                }
            }
        }

        /// <summary>
        /// オフセット調整: 自動はアンプが入力のずれ（スタンドインは 12 / -7 mV）を打ち消すオフセットを書き、調整後の入力モニタが 0 になる。
        /// 手動は入力した値をオフセットに書く
        /// </summary>
        [Theory]
        [InlineData(SS04200.FrmSS04250.AdjustmentType.Common, 0xF310, 12)]
        [InlineData(SS04200.FrmSS04250.AdjustmentType.TorqueCompensation, 0xF312, -7)]
        public void OffsetAdjustmentWritesTheOffset(SS04200.FrmSS04250.AdjustmentType mode, int address, int drift)
        {
            using (var amp = new AmpStandIn.StandInAmplifier(0).Start())
            {
                AxisManager axis = Connect(amp);
                try
                {
                    using (AnswerDialogs())
                    {
                        var frm = new SS04200.FrmSS04250();
                        // AdjustmentMode is assigned before Open, so Init and loading already see
                        // the chosen mode.
                        frm.AdjustmentMode = mode;
                        Open(frm, axis);
                        Assert.True(PumpUntil(() => frm.Visible), string.Join(" | ", dialogs));
                        Find<RadioButton>(frm, "dAdjustTypeAutoCase").Checked = true;
                        Find<Button>(frm, "dAdjustAutoExecuteButton").PerformClick();
                        var result = Find<Label>(frm, "dAdjustAutoResult");
                        // The auto run is judged by the result label's text containing
                        // "completed".
                        Assert.True(PumpUntil(() => result.Text.Contains("completed")), result.Text + " " + string.Join(" | ", dialogs));
                        // For drift 12 the offset must be (ushort)-12 = 65524 (0xFFF4); for drift
                        // -7 it must be 7.
                        Assert.Equal((ushort)-drift, ReadInt(axis, address, 2));
                        // address + 4 (0xF314 or 0xF316) is read as the adjusted input, which must
                        // be 0 once the offset cancels the drift.
                        Assert.Equal(0, ReadInt(axis, address + 4, 2));
                        Find<RadioButton>(frm, "dAdjustTypeManualCase").Checked = true;
                        Find<CheckBox>(frm, "dAdjustManualValueSpecify").Checked = true;
                        Find<SS00020.ExtDecimalHexaInput>(frm, "dAdjustManualOffsetValue").Value = 5;
                        // With a specified value, the decision click writes 5 to the offset with
                        // no wait before the reads.
                        Find<Button>(frm, "dAdjustManualDecisionButton").PerformClick();
                        Assert.Equal(5, ReadInt(axis, address, 2));
                        // The adjusted input then shows drift plus offset: 12 + 5 = 17, or -7 + 5
                        // = -2, which reads back as (ushort)-2 = 65534.
                        Assert.Equal((ushort)(drift + 5), ReadInt(axis, address + 4, 2));
                        frm.Close();
                        Assert.True(PumpUntil(() => frm.IsDisposed), string.Join(" | ", dialogs));
                    }
                }
                finally
                {
                    axis.DisConnect();
                }
            }
        }

        /// <summary>自動調整: 準備 → サーボオン → 実行 → 実行中表示 → 正常完了の結果表示（アンプが結果のアドレスに書いた周波数）</summary>
        [Theory]
        [InlineData(typeof(SS04100.FrmSS04110), SystemConstant.Module_Type.AUTO_NOTCH_FILTER, 0xF330)]
        [InlineData(typeof(SS04100.FrmSS04120), SystemConstant.Module_Type.AUTO_FREQUENCY, 0xF336)]
        public void AutoTuningRunsToItsResult(System.Type form, SystemConstant.Module_Type module, int result)
        {
            using (var amp = new AmpStandIn.StandInAmplifier(0).Start())
            {
                AxisManager axis = Connect(amp);
                try
                {
                    using (AnswerDialogs())
                    {
                        var frm = Open((FrmSS00101)Activator.CreateInstance(form), axis);
                        // Failure messages in this test include only the first four recorded
                        // dialogs.
                        Assert.True(PumpUntil(() => frm.Visible), string.Join(" | ", dialogs.Take(4)));
                        Find<RadioButton>(frm, "rdoServoOn").Checked = true;
                        var action = Find<Button>(frm, "btnAction");
                        // btnAction is clicked only once it is enabled after servo on was chosen.
                        Assert.True(PumpUntil(() => action.Enabled), string.Join(" | ", dialogs.Take(4)));
                        action.PerformClick();
                        // The expected completion text combines MSG_I061 with the module's enum
                        // name and the MSG_04100_S001 text.
                        string done = MessageManager.GetMessage("MSG_I061", module.ToString(), MessageManager.GetMessage("MSG_04100_S001"));
                        Assert.True(PumpUntil(() => dialogs.Any(d => d.Contains(done))), string.Join(" | ", dialogs.Take(4)));
                        int hz = ReadInt(axis, result, 2);
                        Assert.True(hz > 0 && dialogs.Any(d => d.Contains(done) && d.Contains(" " + hz + " Hz ")), hz + ": " + string.Join(" | ", dialogs.Take(4)));
                        frm.Close();
                        Assert.True(PumpUntil(() => frm.IsDisposed), string.Join(" | ", dialogs.Take(4)));
                    }
                }
                finally
                {
                    axis.DisConnect();
                }
            }
        }

        /// <summary>原点サーチ: 原点へ戻って止まる。原点に居ても起動は受け付けられ（00）、次の継続の完了（05）で止まって画面は残る</summary>
        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void OriginSearchReturnsToTheOrigin(bool away)
        {
            using (var amp = new AmpStandIn.StandInAmplifier(0).Start())
            {
                AxisManager axis = Connect(amp);
                try
                {
                    // With away false the search starts already at position 0.
                    if (away) JogAway(axis);
                    using (AnswerDialogs())
                    {
                        var frm = Open(new SS04000.FrmSS04030(), axis);
                        Assert.True(PumpUntil(() => frm.Visible), string.Join(" | ", dialogs.Take(4)));
                        Find<RadioButton>(frm, "rdoServoOn").Checked = true;
                        Assert.True(PumpUntil(() => ReadInt(axis, AmpStandIn.StandInAmplifier.AddrServoOn, 1) == 1), string.Join(" | ", dialogs.Take(4)));
                        var plus = Find<CheckBox>(frm, "chkPlusMove");
                        // Checking plus starts the search. The wait needs both position 0 and the
                        // box unchecked by the screen itself.
                        plus.Checked = true;
                        // 原点に着くと完了（05）で止まり、ボタンが戻る
                        Assert.True(PumpUntil(() => ReadInt(axis, AmpStandIn.StandInAmplifier.AddrPosition, 4) == 0 && !plus.Checked), string.Join(" | ", dialogs.Take(4)));
                        // Finishing the search leaves the screen open, unlike the screens in
                        // RunsToCompletion.
                        Assert.False(frm.IsDisposed);
                        frm.Close();
                        Assert.True(PumpUntil(() => frm.IsDisposed), string.Join(" | ", dialogs.Take(4)));
                    }
                }
                finally
                {
                    axis.DisConnect();
                }
            }
        }

        [Fact]
        public void HoldingBrakeIsReleasedAndLockedAgain()
        {
            using (var amp = new AmpStandIn.StandInAmplifier(0).Start())
            {
                AxisManager axis = Connect(amp);
                try
                {
                    using (AnswerDialogs())
                    {
                        var frm = Open(new SS04000.FrmSS04060_HoldingBrake(), axis);
                        Assert.True(PumpUntil(() => frm.Visible), string.Join(" | ", dialogs.Take(4)));
                        // 切替方式: 開放の画面を OK で閉じると開放のまま、締結ボタンで締結
                        Find<RadioButton>(frm, "dControlModeSwitch").Checked = true;
                        Find<Button>(frm, "dBrakeOperateFree").PerformClick();
                        Assert.True(PumpUntil(() => ReadInt(axis, AmpStandIn.StandInAmplifier.AddrBrakeFree, 1) == 1), string.Join(" | ", dialogs.Take(4)));
                        Find<Button>(frm, "dBrakeOperateLock").PerformClick();
                        Assert.True(PumpUntil(() => ReadInt(axis, AmpStandIn.StandInAmplifier.AddrBrakeFree, 1) == 2), string.Join(" | ", dialogs.Take(4)));
                        frm.Close();
                        Assert.True(PumpUntil(() => frm.IsDisposed), string.Join(" | ", dialogs.Take(4)));
                    }
                }
                finally
                {
                    axis.DisConnect();
                }
            }
        }

        /// <summary>解析結果の保存: 高周波振動抑制のトルクフィルタ（F336）と共振のノッチ（F330）の周波数が TCFIL1（6）とノッチフィルタ（F332）に保存される</summary>
        [Fact]
        public void TuningResultSaveCompletes()
        {
            using (var amp = new AmpStandIn.StandInAmplifier(0).Start())
            {
                AxisManager axis = Connect(amp);
                try
                {
                    var write = new RequestProcess(axis.AxisNumber);
                    // Seeds the results in one request, both as 2-byte writes: 0x0066 = 102 at
                    // F336 and 0x031E = 798 at F330.
                    write.SendService.Add(AddressParameterWriteService.CreateSendServiceString("00F336", 2, "0066"));
                    write.SendService.Add(AddressParameterWriteService.CreateSendServiceString("00F330", 2, "031E"));
                    ApplicationSettingsManager.Instance.CommunicationManager.EntryRequestProcess(write);
                    Assert.Equal(CommunicationResult.Success, write.Result);
                    using (AnswerDialogs())
                    {
                        var frm = Open(new SS04130.FrmSS04130(), axis);
                        Assert.True(PumpUntil(() => frm.Visible), string.Join(" | ", dialogs.Take(4)));
                        var save = Find<Button>(frm, "btnSave");
                        save.PerformClick();
                        // The save button is disabled right after the click, before any message
                        // pumping.
                        Assert.False(save.Enabled);
                        // 保存が終わる（05）と保存ボタンが戻る
                        Assert.True(PumpUntil(() => save.Enabled), string.Join(" | ", dialogs.Take(4)));
                        // After saving, address 6 holds the F336 value 102 and F332 holds the F330
                        // value 798.
                        Assert.Equal(102, ReadInt(axis, 6, 2));
                        Assert.Equal(798, ReadInt(axis, 0xF332, 2));
                        Assert.False(frm.IsDisposed);
                        frm.Close();
                        Assert.True(PumpUntil(() => frm.IsDisposed), string.Join(" | ", dialogs.Take(4)));
                    }
                }
                finally
                {
                    axis.DisConnect();
                }
            }
        }

        [Fact]
        public void AdaptiveNotchSaveStoresTheMonitoredFrequency()
        {
            using (var amp = new AmpStandIn.StandInAmplifier(0).Start())
            {
                AxisManager axis = Connect(amp);
                try
                {
                    // アンプの適応ノッチが見つけた周波数 600 Hz（モニタ F330）
                    var write = new RequestProcess(axis.AxisNumber);
                    write.SendService.Add(AddressParameterWriteService.CreateSendServiceString("00F330", 2, "0258"));
                    ApplicationSettingsManager.Instance.CommunicationManager.EntryRequestProcess(write);
                    Assert.Equal(CommunicationResult.Success, write.Result);
                    using (AnswerDialogs())
                    {
                        var frm = Open(new SS04130.FrmSaveAdaptiveNotch(), axis);
                        Assert.True(PumpUntil(() => frm.Visible), string.Join(" | ", dialogs.Take(4)));
                        var save = Find<Button>(frm, "dSaveParameters");
                        // モニタ値が届いてから保存すると、その値が保存先（F332）に書かれる
                        Assert.True(PumpUntil(() => { save.PerformClick(); return ReadInt(axis, 0xF332, 2) == 600; }), string.Join(" | ", dialogs.Take(4)));
                        frm.Close();
                        Assert.True(PumpUntil(() => frm.IsDisposed), string.Join(" | ", dialogs.Take(4)));
                    }
                }
                finally
                {
                    axis.DisConnect();
                }
            }
        }

        /// <summary>位置決め動作: 一覧の行（負方向・移動量 250）を単独運転すると、条件をアンプへ書いてその量だけ動き、ボタンが戻る</summary>
        [Fact]
        public void PositioningRunsOneStep()
        {
            using (var amp = new AmpStandIn.StandInAmplifier(0).Start())
            {
                AxisManager axis = Connect(amp);
                try
                {
                    using (AnswerDialogs())
                    {
                        var frm = Open(new SS04000.FrmSS04026_PositioningSequence(), axis);
                        Assert.True(PumpUntil(() => frm.Visible), string.Join(" | ", dialogs.Take(4)));
                        // The step is edited through the bound PositioningInfo object of the first
                        // grid row, not through its cells.
                        var step = (SS04000.Positioning.PositioningInfo)Find<DataGridView>(frm, "dSequenceList").Rows[0].DataBoundItem;
                        step.Direction = SS04000.Positioning.PositioningInfo.DirectionType.Negative;
                        step.Condition1 = 250;
                        Find<RadioButton>(frm, "dServoOnCase").Checked = true;
                        var single = Find<CheckBox>(frm, "dSequenceExecSingle");
                        // The single-run box is checked only once the screen enables it after
                        // servo on.
                        Assert.True(PumpUntil(() => single.Enabled), string.Join(" | ", dialogs.Take(4)));
                        single.Checked = true;
                        // The screen unchecks the box when the step ends. The 4-byte position then
                        // reads back signed as -250.
                        Assert.True(PumpUntil(() => !single.Checked), string.Join(" | ", dialogs.Take(4)));
                        Assert.Equal(-250, ReadInt(axis, AmpStandIn.StandInAmplifier.AddrPosition, 4));
                        Assert.False(frm.IsDisposed, string.Join(" | ", dialogs.Take(4)));
                        frm.Close();
                        Assert.True(PumpUntil(() => frm.IsDisposed), string.Join(" | ", dialogs.Take(4)));
                    }
                }
                finally
                {
                    axis.DisConnect();
                }
            }
        }

        /// <summary>位置決め動作: ステータスランプの表番号（150/050）の無いアンプでも画面は開き、ランプの更新で落ちない</summary>
        [Fact]
        public void PositioningOpensWithoutTheStatusLampRow()
        {
            using (var amp = new AmpStandIn.StandInAmplifier(0).Start())
            {
                AxisManager axis = Connect(amp);
                try
                {
                    var table = axis.TBL500SetupApplicationAddress;
                    // Removes row 150/050 from the axis's setup application address table before
                    // the screen opens.
                    table.Rows.Remove(table.SelectRow("150", "050"));
                    using (AnswerDialogs())
                    {
                        var frm = Open(new SS04000.FrmSS04026_PositioningSequence(), axis);
                        // Waiting for Visible or IsDisposed lets the wait end even if the screen
                        // closes itself. The next assertion then reports that as a failure.
                        Assert.True(PumpUntil(() => frm.Visible || frm.IsDisposed), string.Join(" | ", dialogs.Take(4)));
                        Assert.False(frm.IsDisposed, string.Join(" | ", dialogs.Take(4)));
                        frm.Close();
                        Assert.True(PumpUntil(() => frm.IsDisposed), string.Join(" | ", dialogs.Take(4)));
                    }
                }
                finally
                {
                    axis.DisConnect();
                }
            }
        }

        /// <summary>
        /// 位置決め一覧のファイル: 保存したファイルは読み戻せる。読み込みは条件をアンプの範囲（150/310 の -5000..5000、両端を含む）で
        /// 確かめ、範囲外の行（W715）や別機種のアンプのファイル（W502）を断って一覧を変えない
        /// </summary>
        [Fact]
        public void PositioningFileIsCheckedAgainstTheConditionLimits()
        {
            TestHost.SetApplicationVersion();
            // The "N" form of a GUID gives a unique temp file name, and finally deletes the file.
            string file = Path.Combine(Path.GetTempPath(), "testop_" + Guid.NewGuid().ToString("N") + ".csv");
            using (var amp = new AmpStandIn.StandInAmplifier(0).Start())
            {
                AxisManager axis = Connect(amp);
                try
                {
                    using (AnswerDialogs())
                    {
                        var frm = Open(new SS04000.FrmSS04026_PositioningSequence(), axis);
                        Assert.True(PumpUntil(() => frm.Visible), string.Join(" | ", dialogs.Take(4)));
                        // Invokes the screen's private save or open method by name with the file
                        // path and returns its bool result.
                        Func<string, bool> call = (name) => (bool)typeof(SS04000.FrmSS04026_PositioningSequence)
                            .GetMethod(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(frm, new object[] { file });
                        var grid = Find<DataGridView>(frm, "dSequenceList");
                        Func<decimal> target = () => ((SS04000.Positioning.PositioningInfo)grid.Rows[0].DataBoundItem).Condition1;
                        Assert.True(call("savePositioningFile"), string.Join(" | ", dialogs));
                        string saved = File.ReadAllText(file);
                        string[] lines = saved.Split(new[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries);
                        string row = lines.Last();
                        Assert.StartsWith("0,1000,", row);
                        // rowNo counts the non-empty lines, which makes it the line number of that
                        // last row. It is used in the expected W715 text.
                        int rowNo = lines.Length;

                        // "0,1000," is 7 characters, so Substring(7) keeps the rest of the row and
                        // only the second field changes. 5000 is the inclusive upper limit and
                        // loads.
                        File.WriteAllText(file, saved.Replace(row, "0,5000," + row.Substring(7)));
                        Assert.True(call("openPositioningFile"), string.Join(" | ", dialogs));
                        Assert.Equal(5000m, target());

                        // 5001 is one past the limit: the load returns false, W715 names the row,
                        // and the grid keeps 5000.
                        File.WriteAllText(file, saved.Replace(row, "0,5001," + row.Substring(7)));
                        // Clearing dialogs first makes the message check see only this load's
                        // dialogs.
                        dialogs.Clear();
                        Assert.False(call("openPositioningFile"));
                        Assert.Contains(MessageManager.GetMessage("MSG_W715", rowNo.ToString()), string.Join(" | ", dialogs));
                        Assert.Equal(5000m, target());

                        File.WriteAllText(file, saved.Replace(AmpStandIn.StandInAmplifier.AmpId, "00970001"));
                        dialogs.Clear();
                        Assert.False(call("openPositioningFile"));
                        Assert.Contains(MessageManager.GetMessage("MSG_W502"), string.Join(" | ", dialogs));
                        Assert.Equal(5000m, target());
                        frm.Close();
                        Assert.True(PumpUntil(() => frm.IsDisposed), string.Join(" | ", dialogs.Take(4)));
                    }
                }
                finally
                {
                    axis.DisConnect();
                    // The file is deleted after disconnecting, even when an assertion failed.
                    File.Delete(file);
                }
            }
        }

        /// <summary>
        /// 連続運転: 先頭から各行（+300, -100、休止 0）を順に運転し、繰り返し 2 回で止まる。回数欄に周回数が出る
        /// </summary>
        [Fact]
        public void PositioningSequenceRepeatsTheLoopCount()
        {
            using (var amp = new AmpStandIn.StandInAmplifier(0).Start())
            {
                AxisManager axis = Connect(amp);
                try
                {
                    using (AnswerDialogs())
                    {
                        var frm = Open(new SS04000.FrmSS04026_PositioningSequence(), axis);
                        Assert.True(PumpUntil(() => frm.Visible), string.Join(" | ", dialogs.Take(4)));
                        // 追加ボタンは押した位置で動作が変わる（矢印部分はメニュー）ので、メニューの「末尾に追加」で足す
                        ((SS00020.SplitButton)Find<Button>(frm, "dSequenceAdd")).DropDownMenu.Items["dSequenceAddMenu_Add"].PerformClick();
                        var grid = Find<DataGridView>(frm, "dSequenceList");
                        // The screen starts with one row, so the added row makes two.
                        Assert.Equal(2, grid.Rows.Count);
                        var steps = grid.Rows.Cast<DataGridViewRow>().Select(r => (SS04000.Positioning.PositioningInfo)r.DataBoundItem).ToArray();
                        steps[0].Condition1 = 300;
                        steps[1].Condition1 = 100;
                        steps[1].Direction = SS04000.Positioning.PositioningInfo.DirectionType.Negative;
                        // Rest time 0 for every step, so no step pauses between moves.
                        foreach (var step in steps) step.RestTime = 0;
                        Find<CheckBox>(frm, "dSequenceLoopOption").Checked = true;
                        // Two loops of +300 then -100 from 0 end at 2 × (300 − 100) = 400.
                        Find<NumericUpDown>(frm, "dSequenceLoopCount").Value = 2;
                        // With this box checked, each loop starts again from the first row.
                        Find<CheckBox>(frm, "dAlwaysStartFromTop").Checked = true;
                        Find<RadioButton>(frm, "dServoOnCase").Checked = true;
                        var start = Find<CheckBox>(frm, "dSequenceExecStart");
                        Assert.True(PumpUntil(() => start.Enabled), string.Join(" | ", dialogs.Take(4)));
                        start.Checked = true;
                        // The screen unchecks start when the whole sequence ends.
                        Assert.True(PumpUntil(() => !start.Checked), string.Join(" | ", dialogs.Take(4)));
                        Assert.Equal(400, ReadInt(axis, AmpStandIn.StandInAmplifier.AddrPosition, 4));
                        // The count monitor must show the completed loops as "2".
                        Assert.Equal("2", Find<SS04000.CtrlMonitorData>(frm, "dOperationCount").Value);
                        frm.Close();
                        Assert.True(PumpUntil(() => frm.IsDisposed), string.Join(" | ", dialogs.Take(4)));
                    }
                }
                finally
                {
                    axis.DisConnect();
                }
            }
        }
    }
}
