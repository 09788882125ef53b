/*
 * Runs the diagnosis and monitor windows against a StandInAmplifier over a local network
 * connection. Tests set or provoke amplifier state with raw read, write and service requests. They
 * open a window the way the function manager does, then poll its controls with PumpUntil until the
 * expected values appear. UI-thread timers from AnswerDialogs answer the modal confirmations and
 * result windows that would otherwise block, and can collect their texts. A few tests need no
 * amplifier at all: a ring-buffer parser check and a SQL translation check. Every test that
 * connects disconnects in finally, and tests that change shared settings restore them.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00000;
using CalvaVik.SetupSystem.SS00010;
using CalvaVik.SetupSystem.SS00050;
using CalvaVik.SetupSystem.SS00051.Services;
using CalvaVik.SetupSystem.SS00070;
using CalvaVik.SetupSystem.SS00081;
using CalvaVik.SetupSystem.SS00090;
using CalvaVik.SetupSystem.SS00091;
using CalvaVik.SetupSystem.SS00100;
using Xunit;
using static CalvaVik.SetupSystem.Tests.TestHost;

namespace CalvaVik.SetupSystem.Tests
{
    /// <summary>診断・モニタの機能（045 046 015 004 047 048）を、FunctionManager（005）と同じ作り方の画面でスタンドインに対して動かす。</summary>
    [Collection("Communication")]
    public class DiagnosisTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test gets this setup and a fresh
        /// project.
        /// </summary>
        public DiagnosisTests()
        {
            // The database is the AmpDescription.db3 under the test output folder's Database
            // directory.
            DataManager.DatabasePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Database", "AmpDescription.db3");
            TestHost.PlaceShippedFiles("setup.config", Path.Combine("MotorFiles", "MotorVersion"));
            ApplicationSettingsManager.Create();
            SS00004.ExternalResourceManager.Create();
            project = new ProjectManager();
            // 機能名称は FrmMain が起動時に設定する（画面タイトルと確認文に使う）
            SystemConstant.ModuleNames = new System.Collections.Generic.Dictionary<SystemConstant.Module_Type, string> {
                { SystemConstant.Module_Type.ALARM_CLEAR, "Alarm clear" } };
        }

        /// <summary>
        /// Connect registers each axis in this project, and offline views receive it as their
        /// ProjectManager.
        /// </summary>
        private ProjectManager project;

        /// <summary>FunctionManager.execFuncModeless と同じ手順で機能画面を開く</summary>
        private void Open(FrmSS00101 frm)
        {
            // Same order as a modeless launch: project, Init, PrepareLoad (which must succeed),
            // then Show.
            frm.ProjectManager = project;
            frm.Init();
            Assert.True(frm.PrepareLoad());
            // 画面のイベント中の例外は Mono では Application.Exit になるので、ここで受けて失敗にする
            Exception error = null;
            System.Threading.ThreadExceptionEventHandler handler = (s, e) => error = e.Exception;
            // The handler is attached only around Show. An exception thrown while the window loads
            // is captured and becomes a failed assertion, while exceptions from later events are
            // not caught here.
            Application.ThreadException += handler;
            try
            {
                frm.Show();
            }
            finally
            {
                Application.ThreadException -= handler;
            }
            Assert.Null(error);
        }

        private AxisManager Connect(AmpStandIn.StandInAmplifier amp)
        {
            var axis = new AxisManager("1");
            axis.ConnectType = AxisManager.ConnectDeviceType.Network;
            axis.NetworkConnect = "127.0.0.1";
            axis.NetworkPort = amp.Port.ToString();
            axis.Connect();
            // The axis is added to the project so windows opened through Open can find it.
            project.AxisInfo.Add(axis.AxisNo, axis);
            return axis;
        }

        private static void Write(AxisManager axis, int address, int size, string hex)
        {
            // Sends a single address write. For example, Write(axis, 0xF120, 1, "02") sends
            // address "00F120", size 1 and value "02".
            var req = new RequestProcess(axis.AxisNumber);
            req.SendService.Add(AddressParameterWriteService.CreateSendServiceString(address.ToString("X6"), (byte)size, hex));
            ApplicationSettingsManager.Instance.CommunicationManager.EntryRequestProcess(req);
            // Any communication failure fails the test at once.
            Assert.Equal(CommunicationResult.Success, req.Result);
        }

        /// <summary>サービスを1つ送る（例 "A60101": JOG 準備）</summary>
        private static void Service(AxisManager axis, string service)
        {
            // Sends a raw service string and only checks that it went through; the reply is
            // ignored.
            var req = new RequestProcess(axis.AxisNumber);
            req.SendService.Add(service);
            ApplicationSettingsManager.Instance.CommunicationManager.EntryRequestProcess(req);
            Assert.Equal(CommunicationResult.Success, req.Result);
        }

        /// <summary>サービスを1つ送り、応答のサービスを返す</summary>
        private static string Ask(AxisManager axis, string service)
        {
            var req = new RequestProcess(axis.AxisNumber);
            req.SendService.Add(service);
            ApplicationSettingsManager.Instance.CommunicationManager.EntryRequestProcess(req);
            Assert.Equal(CommunicationResult.Success, req.Result);
            // Returns only the first received service.
            return req.RecvService[0];
        }

        /// <summary>JOG（試運転 型01）で正方向へ動かし始める</summary>
        private static void StartJog(AxisManager axis)
        {
            Service(axis, "A60101");
            Service(axis, "A60103");
            Service(axis, "A60104");
        }

        /// <summary>メモリを読む（16進の値）</summary>
        private static string Read(AxisManager axis, int address, int size)
        {
            var req = new RequestProcess(axis.AxisNumber);
            // Requests one item of size bytes at the address; the value is taken as hex from the
            // first reply.
            req.SendService.Add(AddressParameterReadService.CreateSendServiceString(address, (byte)size, 1));
            ApplicationSettingsManager.Instance.CommunicationManager.EntryRequestProcess(req);
            Assert.Equal(CommunicationResult.Success, req.Result);
            return AddressParameterReadService.GetValueString(req.RecvService[0]);
        }

        /// <summary>JOG でソフトリミットまで動かし、スタンドインにアラーム 21 を起こさせる（約 10 秒）</summary>
        private static void RaiseOverTravel(AxisManager axis)
        {
            StartJog(axis);
            var watch = Stopwatch.StartNew();
            // Polls the alarm register every 200 ms until it reads "21"; after 15 s the assertion
            // fails and the wait ends.
            while (Read(axis, AmpStandIn.StandInAmplifier.AddrAlarm, 1) != "21")
            {
                Assert.True(watch.ElapsedMilliseconds < 15000);
                System.Threading.Thread.Sleep(200);
            }
        }

        /// <summary>開いている間、出てきたモーダルの確認・結果画面を OK で閉じる（UI スレッドのタイマ）</summary>
        private static Timer AnswerDialogs(params Form[] keep)
        {
            return AnswerDialogs(null, keep);
        }

        private static Timer AnswerDialogs(System.Collections.Generic.List<string> texts, params Form[] keep)
        {
            // A WinForms timer ticks only while the UI thread is pumping messages. Disposing it at
            // the end of a using block stops the answering.
            var timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                {
                    // Only modal forms outside keep are answered, so the window under test is
                    // never closed by this timer.
                    if (!keep.Contains(f) && f.Modal)
                    {
                        // Each form's title and control texts are written to the console so a
                        // stuck dialog can be seen in the test output.
                        Console.WriteLine("dialog: " + f.Text + " " + string.Join(" ", f.Controls.Cast<Control>().Select(c => c.Text)));
                        if (texts != null)
                        {
                            texts.Add(f.Text);
                            // Collects the title and every nested TextBox text found through All,
                            // so report and message text can be asserted.
                            texts.AddRange(All(f).OfType<TextBox>().Select(t => t.Text));
                        }
                        // Setting DialogResult closes the modal form as if OK had been pressed.
                        f.DialogResult = DialogResult.OK;
                    }
                }
            };
            timer.Start();
            return timer;
        }

        private static T Find<T>(Control root, string name) where T : Control
        {
            // Searches all descendants by name; First throws if no control has it.
            return (T)root.Controls.Find(name, true).First();
        }

        [Fact]
        public void MonitorShowsTheAmplifiersLiveValues()
        {
            using (var amp = new AmpStandIn.StandInAmplifier(0).Start())
            {
                AxisManager axis = Connect(amp);
                try
                {
                    var frm = new SS03000.FrmSS03000();
                    frm.Axis = axis;
                    // No project file info, so the window works from the connected axis alone.
                    frm.ProjectFileInfo = null;
                    Open(frm);
                    var grid = Find<DataGridView>(frm, "dgvParamList");
                    // Finds a row by its displayed symbol; First throws if no row has that symbol
                    // yet.
                    Func<string, string> value = symbol => grid.Rows.Cast<DataGridViewRow>()
                        .First(r => symbol.Equals(r.Cells["colSymbol"].FormattedValue)).Cells["colNowValue"].FormattedValue as string;
                    // Initially five rows, position 0 and servo off.
                    Assert.True(PumpUntil(() => grid.Rows.Count == 5 && value("POS") == "0" && value("SON") == "00"));

                    // サーボオンして JOG で動かすと、位置と速度とサーボオンの表示が追いかける
                    StartJog(axis);
                    Assert.True(PumpUntil(() => value("SON") == "01" && value("SPD") == "1000" && int.Parse(value("POS")) > 0));
                    // ソフトリミットでアラーム 21: 表の値（TBL_121 の値ごとの行）として記号で出る
                    Assert.True(PumpUntil(() => value("ALM") == "21:AL.21", 15000), value("ALM"));
                    frm.Close();
                }
                finally
                {
                    axis.DisConnect();
                }
            }
        }

        [Fact]
        public void AlarmHistoryShowsTheAlarmTheAmplifierRaised()
        {
            using (var amp = new AmpStandIn.StandInAmplifier(0).Start())
            {
                AxisManager axis = Connect(amp);
                try
                {
                    // The alarm is raised before the window opens, so it shows up when the window
                    // reads the amplifier.
                    RaiseOverTravel(axis);
                    var frm = new SS03010.FrmAlarmHistory();
                    frm.OpenKBN = FrmSS00101.OPEN_KBN.AMP;
                    frm.Axis = axis;
                    // Dialogs raised while the window opens are answered; the alarm window itself
                    // is kept open.
                    using (AnswerDialogs(frm))
                    {
                        Open(frm);
                    }
                    var current = Find<DataGridView>(frm, "dCurrentAlarmList");
                    var history = Find<DataGridView>(frm, "dAlarmHistoryList");
                    // Returns null while the list is empty, so the poll below keeps waiting
                    // instead of throwing.
                    Func<int, string> cell = i => current.Rows.Count > 0 ? current.Rows[0].Cells[i].FormattedValue as string : null;
                    // 現在アラーム: コード 21 の記号と名称（TBL_022 / TBL_901）、履歴は RS2 の 8 件のリングから 7 件、先頭はアンプが記録したアラーム 21
                    bool ok = PumpUntil(() => cell(0) == "AL.21" && current.Rows[0].Cells.Cast<DataGridViewCell>().Any(c => "Software limit over travel".Equals(c.FormattedValue))
                        && history.Rows.Count == 7 && "AL.21".Equals(history.Rows[0].Cells[0].FormattedValue) && "--".Equals(history.Rows[1].Cells[0].FormattedValue));
                    // On failure, the message lists every cell of the current alarm list and the
                    // history row count.
                    Assert.True(ok, string.Join(",", current.Rows.Cast<DataGridViewRow>().SelectMany(r => r.Cells.Cast<DataGridViewCell>()).Select(c => c.FormattedValue)) + " / " + history.Rows.Count);
                    frm.Close();
                }
                finally
                {
                    axis.DisConnect();
                }
            }
        }

        [Fact]
        public void AlarmClearResetsTheAmplifiersAlarm()
        {
            using (var amp = new AmpStandIn.StandInAmplifier(0).Start())
            {
                AxisManager axis = Connect(amp);
                try
                {
                    RaiseOverTravel(axis);
                    // FunctionManager.Exec_AlarmClear と同じ: 画面は出さずに CallAlarmClear（確認と結果の画面は OK で閉じる）
                    using (var frm = new SS03010.FrmAlarmHistory())
                    using (AnswerDialogs())
                    {
                        frm.OpenKBN = FrmSS00101.OPEN_KBN.AMP;
                        frm.Axis = axis;
                        // Runs the clear without showing the window; the timer answers its
                        // confirmation and result dialogs.
                        frm.CallAlarmClear(null);
                    }
                    // A cleared amplifier reads "00" in its alarm register.
                    Assert.Equal("00", Read(axis, AmpStandIn.StandInAmplifier.AddrAlarm, 1));
                }
                finally
                {
                    axis.DisConnect();
                }
            }
        }

        private static System.Collections.Generic.IEnumerable<Control> All(Control root)
        {
            // Walks every descendant lazily, depth first, giving each control before its own
            // children.
            foreach (Control c in root.Controls)
            {
                yield return c;
                foreach (Control d in All(c)) yield return d;
            }
        }

        [Fact]
        public void WarningInfoLightsTheWarningBitsTheAmplifierHolds()
        {
            using (var amp = new AmpStandIn.StandInAmplifier(0).Start())
            {
                AxisManager axis = Connect(amp);
                try
                {
                    // 警告バイト1（145/000）のビット1 = 回生過負荷警告
                    Write(axis, 0xF120, 1, "02");
                    var frm = new SS03020.FrmWarningInfo();
                    frm.OpenKBN = FrmSS00101.OPEN_KBN.AMP;
                    frm.Axis = axis;
                    Open(frm);
                    // Returns null until a panel with that name exists, so each poll checks for
                    // null before reading Status.
                    Func<string, SS03020.StatusPanel> panel = name => All(frm).OfType<SS03020.StatusPanel>().FirstOrDefault(p => p.StatusName == name);
                    Assert.True(PumpUntil(() => panel("Regeneration overload warning") != null && panel("Regeneration overload warning").Status));
                    // Only the bit that was written lights; the overload warning panel stays off.
                    Assert.False(panel("Overload warning").Status);
                    // ランプを選ぶと対処説明（145/301 のヘルプ）が出る
                    panel("Regeneration overload warning").Focus();
                    Assert.True(PumpUntil(() => All(frm).OfType<SS00020.ParameterExplain>().Single().HelpText.StartsWith("Lower the regenerated energy")));
                    frm.Close();
                }
                finally
                {
                    axis.DisConnect();
                }
            }
        }

        [Fact]
        public void LifeExpectancyShowsTheElapsedCountersOfTheAmplifier()
        {
            using (var amp = new AmpStandIn.StandInAmplifier(0).Start())
            {
                AxisManager axis = Connect(amp);
                try
                {
                    // 累積稼働時間（146/000、4 バイト）= 0x3039 = 12345 h
                    Write(axis, 0xF124, 4, "00003039");
                    var frm = new SS03030.FrmLifeExpectancy();
                    frm.OpenKBN = FrmSS00101.OPEN_KBN.AMP;
                    frm.Axis = axis;
                    Open(frm);
                    Func<string, SS03030.Parts.LifeExpectancyItem> item = name => All(frm).OfType<SS03030.Parts.LifeExpectancyItem>().FirstOrDefault(i => i.ItemName == name);
                    // The failure message adds whether the form was disposed and every control's
                    // name and text.
                    Assert.True(PumpUntil(() => item("Accumulated operating time") != null && item("Accumulated operating time").Value == "12345"),
                        frm.IsDisposed + " " + string.Join(",", All(frm).Select(i => i.Name + "=" + i.Text)));
                    // The unit shown next to the value is hours.
                    Assert.Equal("h", item("Accumulated operating time").Unit);
                    frm.Close();
                }
                finally
                {
                    axis.DisConnect();
                }
            }
        }

        [Fact]
        public void StatusHistoryListsTheRecordsNewestFirst()
        {
            using (var amp = new AmpStandIn.StandInAmplifier(0).Start())
            {
                AxisManager axis = Connect(amp);
                try
                {
                    // 3 件の履歴、最新は 1 番。1 件 = 表示1(1) + 表示2(1) + 表示3(2)。表示3 はリトルエンディアンで記録されている
                    Write(axis, 0xF3F0, 1, "01");
                    Write(axis, 0xF3F1, 1, "03");
                    // Each 4-byte record ends in little-endian bytes: "1000" gives 0x0010 = 16,
                    // "2000" gives 32, "3000" gives 48. With the latest index 1 counted from zero,
                    // the newest record is the second one (32), then the first (16), then it wraps
                    // to the third (48).
                    Write(axis, 0xF400, 12, "01021000" + "03042000" + "05063000");
                    var frm = new SS03040.FrmStatusHistory();
                    frm.OpenKBN = FrmSS00101.OPEN_KBN.AMP;
                    frm.Axis = axis;
                    Open(frm);
                    var grid = All(frm).OfType<DataGridView>().First();
                    Func<int, string> row = i => string.Join(",", grid.Rows[i].Cells.Cast<DataGridViewCell>().Select(c => c.FormattedValue));
                    // The first row must hold 32, the value of the record at index 1.
                    bool ok = PumpUntil(() => grid.Rows.Count == 3 && row(0).Contains("32"));
                    Assert.True(ok, grid.Rows.Count + ": " + string.Join(" | ", Enumerable.Range(0, grid.Rows.Count).Select(row)));
                    Assert.Contains("16", row(1));
                    Assert.Contains("48", row(2));
                    frm.Close();
                }
                finally
                {
                    axis.DisConnect();
                }
            }
        }

        [Fact]
        public void StatusHistoryListsTheServoAndAlarmEventsTheAmplifierRecorded()
        {
            using (var amp = new AmpStandIn.StandInAmplifier(0).Start())
            {
                AxisManager axis = Connect(amp);
                try
                {
                    // 電源投入、1 秒後に JOG でサーボオン、約 10 秒後にソフトリミットでアラーム 21（アラームがサーボを切る）
                    System.Threading.Thread.Sleep(1000);
                    RaiseOverTravel(axis);
                    var frm = new SS03040.FrmStatusHistory();
                    frm.OpenKBN = FrmSS00101.OPEN_KBN.AMP;
                    frm.Axis = axis;
                    Open(frm);
                    var grid = All(frm).OfType<DataGridView>().First();
                    Func<int, string, string> cell = (i, name) => grid.Rows[i].Cells[name].FormattedValue as string;
                    Func<string> rows = () => string.Join(" | ", grid.Rows.Cast<DataGridViewRow>().Select(r => string.Join(",", r.Cells.Cast<DataGridViewCell>().Select(c => c.FormattedValue))));
                    // 新しい順: サーボオフ、アラーム（状態はアラームコード）、サーボオン、電源投入。経過時間（秒）は古いほど小さい
                    Assert.True(PumpUntil(() => grid.Rows.Count == 4 && cell(0, "DispData1") == "[03] Servo off"), rows());
                    Assert.Equal(new[] { "[03] Servo off", "[04] Alarm", "[02] Servo on", "[01] Power on" }, Enumerable.Range(0, 4).Select(i => cell(i, "DispData1")));
                    // The alarm and servo-off records carry alarm code 21; the two earlier ones
                    // carry 00.
                    Assert.Equal(new[] { "21", "21", "00", "00" }, Enumerable.Range(0, 4).Select(i => cell(i, "DispData2")));
                    int[] seconds = Enumerable.Range(0, 4).Select(i => int.Parse(cell(i, "DispData3_DEC"))).ToArray();
                    // Servo-off and alarm share one time; the alarm comes at least 9 s after
                    // servo-on; servo-on is at least 1 s after power-on, which is at 0.
                    Assert.True(seconds[0] == seconds[1] && seconds[1] >= seconds[2] + 9 && seconds[2] >= 1 && seconds[3] == 0, rows());
                    frm.Close();
                }
                finally
                {
                    axis.DisConnect();
                }
            }
        }

        [Fact]
        public void MonitorIOShowsTheInputSignalsOfTheAmplifier()
        {
            using (var amp = new AmpStandIn.StandInAmplifier(0).Start())
            {
                AxisManager axis = Connect(amp);
                try
                {
                    Write(axis, 0xF500, 1, "01");   // 入力 1 オン、入力 2 オフ
                    var frm = new SS03050.FrmMonitorIO();
                    frm.OpenKBN = FrmSS00101.OPEN_KBN.AMP;
                    frm.Axis = axis;
                    Open(frm);
                    Func<int, SS03050.UIParts.InputSignalStatus> input = addr => All(frm).OfType<SS03050.UIParts.InputSignalStatus>().FirstOrDefault(i => i.StatusAddress == addr);
                    // Both inputs must exist before their Status is read, because the controls may
                    // not be built yet when polling starts.
                    bool ok = PumpUntil(() => input(0xF500) != null && input(0xF500).Status && input(0xF501) != null && !input(0xF501).Status);
                    Assert.True(ok, string.Join(",", All(frm).OfType<SS03050.UIParts.InputSignalStatus>().Select(i => i.StatusAddress.ToString("X") + "=" + i.Status)));
                    // Turning input 2 on while the window is open checks that the display follows
                    // the amplifier live.
                    Write(axis, 0xF501, 1, "01");
                    Assert.True(PumpUntil(() => input(0xF501).Status));
                    frm.Close();
                }
                finally
                {
                    axis.DisConnect();
                }
            }
        }

        [Fact]
        public void MonitorIOOpensForAnAmplifierOnTheExtraList()
        {
            // Reads the same private list the conversion tests change, here through typeof instead
            // of a helper.
            var extraAmps = (System.Collections.Generic.List<string>)typeof(ApplicationSettingsManager).GetField("setupConfExtraAmpList", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(ApplicationSettingsManager.Instance);
            using (var amp = new AmpStandIn.StandInAmplifier(0).Start())
            {
                AxisManager axis = Connect(amp);
                try
                {
                    // 追加アンプ一覧にある ID の特別アンプ: アンプ表は引かないが、データベースにあるアドレスで入力信号を出す
                    extraAmps.Add(AmpStandIn.StandInAmplifier.AmpId);
                    // Both are set: the ID is on the extra list, and the axis is marked special.
                    axis.IsSpecialAmp = true;
                    var frm = new SS03050.FrmMonitorIO();
                    frm.OpenKBN = FrmSS00101.OPEN_KBN.AMP;
                    frm.Axis = axis;
                    Open(frm);
                    Assert.True(PumpUntil(() => All(frm).OfType<SS03050.UIParts.InputSignalStatus>().Any(i => i.StatusAddress == 0xF500)));
                    frm.Close();
                }
                finally
                {
                    // The ID is removed before disconnecting, so later tests see the list without
                    // it.
                    extraAmps.Remove(AmpStandIn.StandInAmplifier.AmpId);
                    axis.DisConnect();
                }
            }
        }

        [Fact]
        public void SnapshotOfTheMonitorOpensOffline()
        {
            string folder = Path.Combine(Path.GetTempPath(), "diag-snapshot-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            var settings = ApplicationSettingsManager.Instance;
            // The current save mode and path are kept so finally can put them back.
            byte mode = settings.MonitorSaveMode;
            string path = settings.MonitorSaveFilePath;
            try
            {
                // 保存先は固定フォルダ（表示オプションの設定）: SnapShot000.snp から連番
                settings.MonitorSaveMode = (byte)ApplicationSettingsManager.MonitorOutputPathMode.FixedPath;
                settings.MonitorSaveFilePath = folder;
                // The first snapshot in an empty folder is expected to take number 000.
                string file = Path.Combine(folder, "SnapShot000.snp");
                using (var amp = new AmpStandIn.StandInAmplifier(0).Start())
                {
                    AxisManager axis = Connect(amp);
                    try
                    {
                        StartJog(axis);
                        var monitor = new SS03000.FrmSS03000();
                        monitor.Axis = axis;
                        Open(monitor);
                        var grid = Find<DataGridView>(monitor, "dgvParamList");
                        // Waits until the fourth row shows 01, so the jog has taken effect before
                        // the snapshot is taken.
                        Assert.True(PumpUntil(() => grid.Rows.Count == 5 && "01".Equals(grid.Rows[3].Cells["colNowValue"].FormattedValue)));
                        Find<Button>(monitor, "btnSnapShot").PerformClick();
                        // The file is checked right after the click, so the snapshot must be
                        // written before PerformClick returns.
                        Assert.True(File.Exists(file));
                        monitor.Close();
                    }
                    finally
                    {
                        axis.DisConnect();
                    }
                }

                // アンプ無しで開く（データファイルからと同じくファイルパスを渡す）
                var view = new SS03000.FrmSS03005();
                view.FilePath = file;
                view.ProjectManager = project;
                view.Show();
                var rows = Find<DataGridView>(view, "dgvParamList");
                Func<string, string> value = symbol => rows.Rows.Cast<DataGridViewRow>()
                    .Where(r => symbol.Equals(r.Cells["colSymbol"].FormattedValue)).Select(r => r.Cells["colNowValue"].FormattedValue as string).FirstOrDefault();
                Assert.True(PumpUntil(() => rows.Rows.Count == 5));
                // The offline view shows the values captured while jogging, not live ones.
                Assert.Equal("01", value("SON"));
                Assert.Equal("1000", value("SPD"));
                view.Close();
            }
            finally
            {
                settings.MonitorSaveMode = mode;
                settings.MonitorSaveFilePath = path;
                // Deletes the folder and everything in it, including the snapshot.
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void AlarmHistoryPrintPreviewListsTheAlarms()
        {
            using (var amp = new AmpStandIn.StandInAmplifier(0).Start())
            {
                AxisManager axis = Connect(amp);
                try
                {
                    var frm = new SS03010.FrmAlarmHistory();
                    frm.OpenKBN = FrmSS00101.OPEN_KBN.AMP;
                    frm.Axis = axis;
                    Open(frm);
                    var current = Find<DataGridView>(frm, "dCurrentAlarmList");
                    // With no alarm raised, there is one row with "No alarm" in its third column.
                    Assert.True(PumpUntil(() => current.Rows.Count == 1 && "No alarm".Equals(current.Rows[0].Cells[2].FormattedValue)));
                    // ファイル ▸ 印刷プレビュー（帳票は RptAlermHistory、プレビュー画面は閉じるまでの本文を取っておく）
                    var texts = new System.Collections.Generic.List<string>();
                    // The alarm window is kept open; the preview's title and text boxes are
                    // collected as it is answered.
                    using (AnswerDialogs(texts, frm))
                    {
                        // Searches the items of every ToolStrip for the print preview item; First
                        // throws if none exists.
                        All(frm).OfType<ToolStrip>().SelectMany(m => m.Items.Cast<ToolStripItem>())
                            .First(i => i.Name == "dToolbarItem_PrintPreview").PerformClick();
                    }
                    string report = string.Join("\n", texts);
                    Assert.Contains("Alarm history", report);
                    // The report includes the amplifier's model name.
                    Assert.Contains("STANDIN-AMP", report);
                    Assert.Contains("No alarm", report);
                    frm.Close();
                }
                finally
                {
                    axis.DisConnect();
                }
            }
        }

        [Fact]
        public void JetParenthesisedSubqueryJoinRunsOnSqlite()
        {
            // 047 の保存処理と同じ形の SQL（Jet の "LEFT JOIN ((SELECT ...) AS 別名)"）。DataManager が SQLite の形に直して走らせる
            string names = "(SELECT * FROM TBL_901_DataName WHERE PatternCode = '01' AND Division = 3 AND LanguageCode = 1 AND AmpMainID IN ('', '0096'))";
            string sql = "SELECT AppAddr.AppCode As AppCode, ParamName.NameString As ParameterName"
                + " FROM ((TBL_500_SetupApplicationAddress as AppAddr"
                + " LEFT JOIN TBL_100_MemoryMap as MemMap ON AppAddr.AmpMainID = MemMap.AmpMainID AND AppAddr.AmpSubID = MemMap.AmpSubID AND AppAddr.Address = MemMap.Address)"
                + " LEFT JOIN (SELECT * FROM TBL_030_Parameter WHERE PatternCode = '01' AND AmpMainID IN ('', '0096') ) AS ParamTbl ON MemMap.ParameterCode = ParamTbl.ParameterCode)"
                + " LEFT JOIN (" + names + " AS ParamName) ON ParamTbl.AmpMainID = ParamName.AmpMainID AND ParamTbl.ParameterCode = ParamName.KanriID"
                + " WHERE AppAddr.AmpMainID = '0096' AND AppAddr.AmpSubID = '0001' AND AppAddr.AppDivision = 410;";
            var ds = new DataSet();
            // ExecuteSelectSQL fills the result into a table named dtTmp in the DataSet.
            new DataManager().ExecuteSelectSQL(sql, ds, "dtTmp");
            // AppCode is compared as a string, so '003' and above are kept and sorted by code.
            var rows = ds.Tables["dtTmp"].Select("AppCode >= '003'", "AppCode");
            // Three rows remain, and each gets its name through all three joins.
            Assert.Equal(new[] { "Event", "Status", "Elapsed time" }, rows.Select(r => r["ParameterName"]).ToArray());
        }

        [Fact]
        public void AlarmHistoryRingIsReadNewestFirstFromThePointer()
        {
            var ampInfo = new SS00080.DSAmpInfo();
            ampInfo.LoadTBL_010_Amp("0096", "0001");
            ampInfo.LoadTBL_500_SetupApplicationAddress("0096", "0001", 0, string.Empty, 0, string.Empty);
            var manager = new SS03010.RS2AlarmParamManager();
            // The data type dictionary must be set before LoadParamInfo reads the address table.
            manager.DataTypeDictionary = DataTypeManager.CreateDataTypeDictionary("01", "00960001", 1);
            manager.LoadParamInfo(ampInfo.TBL_010_Amp[0], ampInfo.TBL_500_SetupApplicationAddress);

            // 8 件 x 8 バイト（時刻4・予備1・通過1・状態1・コード1）、コードは 01～08。次の書込み位置 3 → 最新は 3 番
            string ring = string.Concat(Enumerable.Range(1, 8).Select(i => (i * 10).ToString("X8") + "00" + "00" + "00" + i.ToString("X2")));
            var history = manager.ParseAlarmHistory(ring, "03");
            // Pointer 03 makes the record at zero-based index 3 (code 04) the newest. Reading goes
            // backward and wraps: 03, 02, 01, 08, 07, 06. That is seven entries, one fewer than
            // the ring holds.
            Assert.Equal(new[] { "04", "03", "02", "01", "08", "07", "06" }, history.Select(h => h.AlarmCode).ToArray());

            // 通過回数は位置をずらす（-1 が 2 件で 2 つ戻る）。短すぎるバッファは読めない
            string passed = ring.Substring(0, 10) + "FF" + ring.Substring(12, 4) + ring.Substring(16, 10) + "FF" + ring.Substring(28);
            Assert.Equal("02", manager.ParseAlarmHistory(passed, "03")[0].AlarmCode);
            // Dropping two hex digits leaves 126 of the 128 needed, one byte short, and the parser
            // returns null.
            Assert.Null(manager.ParseAlarmHistory(ring.Substring(2), "03"));
        }

        [Fact]
        public void StatusHistoryWithTheLatestIndexBeyondTheCountIsRefused()
        {
            using (var amp = new AmpStandIn.StandInAmplifier(0).Start())
            {
                AxisManager axis = Connect(amp);
                try
                {
                    Write(axis, 0xF3F0, 1, "05");   // 最新番号 5 は件数 3 の範囲外
                    Write(axis, 0xF3F1, 1, "03");
                    var frm = new SS03040.FrmStatusHistory();
                    frm.OpenKBN = FrmSS00101.OPEN_KBN.AMP;
                    frm.Axis = axis;
                    var dialogs = new System.Collections.Generic.List<string>();
                    using (AnswerDialogs(dialogs, frm))
                    {
                        Open(frm);
                        // 想定外（MSG_E000）を出して、一覧を作らずに閉じる
                        Assert.True(PumpUntil(() => dialogs.Count > 0 && !frm.Visible, 4000));
                    }
                    // No grid in the window received any rows.
                    Assert.Equal(0, All(frm).OfType<DataGridView>().Sum(g => g.Rows.Count));
                    frm.Close();
                }
                finally
                {
                    axis.DisConnect();
                }
            }
        }

        [Fact]
        public void MonitorItemsShowOnlyAtTheOperationLevelsOfTheirParameterClass()
        {
            // 内容レベル 1（一般）・2（システム）・空の 3 項目（ヘルプコード無し）のスナップショット。表示は操作レベルの ParameterBit が許すクラスの項目だけ
            string file = Path.Combine(Path.GetTempPath(), "levels_" + Guid.NewGuid().ToString("N") + ".snp");
            using (var snap = new SS03000.SnapShotFileManager())
            {
                snap.Open(file, SS03000.SnapShotFileManager.AccessMode.Write);
                snap.FileInfo.AxisNo = 1;
                snap.FileInfo.Date = DateTime.Now;
                snap.FileInfo.AmpID = AmpStandIn.StandInAmplifier.AmpId;
                snap.FileInfo.AmpModel = AmpStandIn.StandInAmplifier.AmpModel;
                snap.FileInfo.MotorModel = AmpStandIn.StandInAmplifier.MotorModel;
                // One item for each content level: "1", "2" and empty.
                foreach (var level in new[] { "1", "2", "" })
                {
                    snap.Monitor.Values.Add(new SS03000.SnapShotFileManager.MonitorData {
                        ParamID = (byte)snap.Monitor.Values.Count, Symbol = "L" + level, Address = 0xF100 + snap.Monitor.Values.Count,
                        DataTypeCode = "04", Value = "01", ValueDisplay = "01", DataType = "HEX", ParameterLevel = level });
                }
                snap.Save();
                snap.Close();
            }
            var settings = ApplicationSettingsManager.Instance;
            // The current operation level is kept and restored in finally, because the settings
            // object is shared.
            var level0 = settings.OperationLevel;
            var view = new SS03000.FrmSS03005 { FilePath = file, ProjectManager = project };
            try
            {
                // At the User level only the level-1 item shows.
                settings.OperationLevel = settings.OperationLevelList.GetOperationLevelFromName("User");
                view.Show();
                var rows = Find<DataGridView>(view, "dgvParamList");
                Func<string> shown = () => string.Join(",", rows.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["colSymbol"].FormattedValue));
                Assert.True(PumpUntil(() => shown() == "L1"), shown());
                // 技術者はクラス 1 と 2、内容レベルの無い項目はどのレベルでも出ない
                settings.OperationLevel = settings.OperationLevelList.GetOperationLevelFromName("Engineer");
                Assert.True(PumpUntil(() => shown() == "L1,L2"), shown());
                settings.OperationLevel = settings.OperationLevelList.GetOperationLevelFromName("Maintenance");
                Assert.True(PumpUntil(() => shown() == "L1,L2"), shown());
            }
            finally
            {
                view.Close();
                settings.OperationLevel = level0;
                File.Delete(file);
            }
        }

        [Fact]
        public void StatusHistoryClearEmptiesTheAmplifiersRecords()
        {
            using (var amp = new AmpStandIn.StandInAmplifier(0).Start())
            {
                AxisManager axis = Connect(amp);
                try
                {
                    Write(axis, 0xF3F0, 1, "01");
                    Write(axis, 0xF3F1, 1, "03");
                    Write(axis, 0xF400, 12, "01021000" + "03042000" + "05063000");
                    var frm = new SS03040.FrmStatusHistory();
                    frm.OpenKBN = FrmSS00101.OPEN_KBN.AMP;
                    frm.Axis = axis;
                    Open(frm);
                    var grid = All(frm).OfType<DataGridView>().First();
                    Func<string> cells = () => string.Join(",", grid.Rows.Cast<DataGridViewRow>().SelectMany(r => r.Cells.Cast<DataGridViewCell>()).Select(c => c.FormattedValue));
                    Assert.True(PumpUntil(() => grid.Rows.Count == 3 && cells().Contains("32")), cells());
                    // アンプ ▸ 履歴クリア: 確認に OK、進捗画面は完了後に閉じる
                    using (AnswerDialogs(frm))
                    {
                        // Searches the drop-down items of every menu for the history clear item.
                        All(frm).OfType<MenuStrip>().SelectMany(m => m.Items.Cast<ToolStripItem>()).OfType<ToolStripMenuItem>()
                            .SelectMany(i => i.DropDownItems.Cast<ToolStripItem>()).First(i => i.Name == "mnuItem_Amp_HistoryClear").PerformClick();
                    }
                    // All 12 record bytes read back as 24 zero hex digits.
                    Assert.Equal(new string('0', 24), Read(axis, 0xF400, 12));
                    // The latest index is reset to 00.
                    Assert.Equal("00", Read(axis, 0xF3F0, 1));
                    // The grid keeps three rows, but the old values are gone.
                    Assert.True(PumpUntil(() => grid.Rows.Count == 3 && !cells().Contains("32") && !cells().Contains("16")), cells());
                    frm.Close();
                }
                finally
                {
                    axis.DisConnect();
                }
            }
        }

        [Fact]
        public void ForcedOutputIsRefusedDuringTestOperationWritesTheSelectionAndEndsWhenTheWindowCloses()
        {
            using (var amp = new AmpStandIn.StandInAmplifier(0).Start())
            {
                AxisManager axis = Connect(amp);
                try
                {
                    var frm = new SS03050.FrmMonitorIO();
                    frm.OpenKBN = FrmSS00101.OPEN_KBN.AMP;
                    frm.Axis = axis;
                    Open(frm);
                    var button = Find<Button>(frm, "btnForcedMode");
                    // The button text before entering forced mode, used to tell whether the mode
                    // changed.
                    string toForced = button.Text;

                    // 試運転の準備中はアンプが FF（失敗）で断る: 確認と失敗の 2 つのメッセージが出て、通常出力のまま
                    Service(axis, "A60101");
                    var dialogs = new System.Collections.Generic.List<string>();
                    using (AnswerDialogs(dialogs, frm))
                    {
                        button.PerformClick();
                    }
                    Assert.Equal(2, dialogs.Count);
                    Assert.Equal(toForced, button.Text);
                    // The query answers "2400" while forced output is off; it answers "2410" only
                    // while forced mode is on.
                    Assert.Equal("2400", Ask(axis, "2402"));

                    // 試運転を終えると強制出力モードに入り、画面を閉じると（確認に OK）通常に戻す
                    Service(axis, "A60100");
                    using (AnswerDialogs(frm))
                    {
                        button.PerformClick();
                        Assert.NotEqual(toForced, button.Text);
                        Assert.Equal("2410", Ask(axis, "2402"));
                        // 強制出力で出力 1 を ON に選ぶと、その選択アドレスに 01 を書く
                        var output = All(frm).OfType<SS03050.UIParts.ForcedOutputStatus>().First(o => o.OutputSelector != null);
                        // Checking the ON radio button writes 01 to the output's selection address
                        // right away.
                        Find<RadioButton>(output.OutputSelector, "rbON").Checked = true;
                        Assert.Equal("01", Read(axis, output.InfoForcedOutput.Address, 1));
                        // Close runs inside the using block so the timer can answer the
                        // confirmation shown on closing.
                        frm.Close();
                    }
                    // A modeless form that has been closed is disposed, so the window really
                    // closed.
                    Assert.True(frm.IsDisposed);
                    // After the window closes, the query answers "2400" again.
                    Assert.Equal("2400", Ask(axis, "2402"));
                }
                finally
                {
                    axis.DisConnect();
                }
            }
        }
    }
}
