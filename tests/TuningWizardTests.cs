/*
 * Runs the tuning condition wizard end to end against a StandInAmplifier that is reached through
 * the shared CommunicationManager, then reads amplifier addresses back to check what the wizard
 * wrote. Each test first presets amplifier values with Write. It then opens the wizard modally
 * through RunWizard, which hands the current page to a per-test callback on every poll. Drive does
 * that polling on a WinForms timer, so the callback runs from the wizard's own message loop while
 * ShowDialog blocks the test. Any other modal form that opens on the way is answered automatically
 * and recorded in dialogs, and the tests assert on that list afterwards. The constructor has to
 * run before any of this, because Write and ReadInt go through the ApplicationSettingsManager
 * singleton it creates.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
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
using CalvaVik.SetupSystem.SS01050;
using CalvaVik.SetupSystem.SS01050.WizardPages;
using Xunit;

namespace CalvaVik.SetupSystem.Tests
{
    /// <summary>チューニング条件設定ウィザード（039 SS01050）を FunctionManager.Exec_ServoTuningAssistWizard と同じ手順でスタンドインに対して動かす。</summary>
    [Collection("Communication")]
    public class TuningWizardTests
    {
        /// <summary>
        /// Tests register their connected axis here, and RunWizard hands this instance to every
        /// child form the wizard asks to launch.
        /// </summary>
        private readonly ProjectManager project;
        /// <summary>
        /// xUnit builds a new instance for each test, so this list starts empty every time. It
        /// collects "title: body" entries from Drive plus timeout and failure notes that the tests
        /// add themselves.
        /// </summary>
        private readonly List<string> dialogs = new List<string>();

        /// <summary>
        /// Runs once per test, because xUnit creates a fresh class instance for each one. The
        /// database path therefore points at the test output directory before any table is loaded.
        /// </summary>
        public TuningWizardTests()
        {
            DataManager.DatabasePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Database", "AmpDescription.db3");
            TestHost.PlaceShippedFiles("setup.config", Path.Combine("MotorFiles", "MotorVersion"));
            // The singleton is created before the ProjectManager and before any request goes
            // through Instance.CommunicationManager.
            ApplicationSettingsManager.Create();
            project = new ProjectManager();
            // Maps every Module_Type value to the text of its enum name.
            SystemConstant.ModuleNames = Enum.GetValues(typeof(SystemConstant.Module_Type)).Cast<SystemConstant.Module_Type>()
                .ToDictionary(t => t, t => t.ToString());
        }

        /// <summary>
        /// Sends one address-parameter write and waits for its result, failing the test at once if
        /// the preset did not succeed. The address is formatted as six uppercase hex digits, so
        /// 0xF800 becomes "00F800". The value is a hex string that matches len bytes, for example
        /// len 2 with "1388".
        /// </summary>
        private static void Write(AxisManager axis, int address, byte len, string value)
        {
            var req = new RequestProcess(axis.AxisNumber);
            req.SendService.Add(AddressParameterWriteService.CreateSendServiceString(address.ToString("X6"), len, value));
            ApplicationSettingsManager.Instance.CommunicationManager.EntryRequestProcess(req);
            Assert.Equal(CommunicationResult.Success, req.Result);
        }

        /// <summary>
        /// Reads a single item of size bytes and parses the returned hex text as an int. For
        /// example, "0032" gives 50. One- and two-byte replies come out unsigned, so "FF" gives
        /// 255.
        /// </summary>
        private static int ReadInt(AxisManager axis, int address, int size)
        {
            var req = new RequestProcess(axis.AxisNumber);
            req.SendService.Add(AddressParameterReadService.CreateSendServiceString(address, (byte)size, 1));
            ApplicationSettingsManager.Instance.CommunicationManager.EntryRequestProcess(req);
            Assert.Equal(CommunicationResult.Success, req.Result);
            return Convert.ToInt32(AddressParameterReadService.GetValueString(req.RecvService[0]), 16);
        }

        /// <summary>039 の文字列リソース（Properties.Resources は内部クラス）</summary>
        private static string Res(string name)
        {
            // The resource class is internal, so the strings are looked up by base name in the
            // wizard's assembly. GetString returns null for an unknown name.
            return new System.Resources.ResourceManager("CalvaVik.SetupSystem.SS01050.Properties.Resources", typeof(TuningWizard).Assembly).GetString(name);
        }

        private static T Find<T>(Control parent, string name) where T : Control
        {
            // Searches all descendants. Single throws when no control or more than one control has
            // that name, so a renamed or duplicated control fails loudly instead of being skipped.
            return (T)parent.Controls.Find(name, true).Single();
        }

        /// <summary>
        /// モーダルで開いている画面を UI スレッドのタイマで操作する。ウィザードと慣性モーメント計測以外のモーダル画面は
        /// メッセージボックスとして題名と本文を残して閉じる。step は owner のメッセージループから（前の step が終わっていれば）呼ばれる。
        /// tick の中で開いた画面には Mono のタイマが次の tick を出さないので、step は tick の外で動かす。
        /// </summary>
        private Timer Drive(Control owner, Action step)
        {
            var timer = new Timer { Interval = 150 };
            // Stops a second step from being queued while the previous one is still running. A
            // step that opens a modal window keeps busy true for as long as that window is up, and
            // the finally clears the flag even if the step throws.
            bool busy = false;
            timer.Tick += (s, e) =>
            {
                // The open forms are copied first, because answering a dialog closes it and
                // changes OpenForms.
                foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                {
                    // The wizard and the measurement window are left for the step to drive. Every
                    // other modal form is handled as a message box.
                    if (!f.Modal || f is TuningWizard || f is MeasureInatia) continue;
                    // Mono の MessageBox は本文を子コントロールでなく自前の欄に持つ
                    string body = f.GetType().GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                        .Where(x => x.FieldType == typeof(string)).Select(x => x.GetValue(f) as string).FirstOrDefault(t => !string.IsNullOrEmpty(t) && t != f.Text);
                    // If no suitable private string field is found, the body is null and the entry
                    // just ends with ": ". The tests compare entries with EndsWith against ": "
                    // plus the resource text.
                    dialogs.Add(f.Text + ": " + body);
                    // 確認は OK、はい/いいえ なら はい で答える（Mono の MessageBox はボタンの種類を自前の欄に持つ）
                    var buttons = f.GetType().GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                        .Where(x => x.FieldType == typeof(MessageBoxButtons)).Select(x => (MessageBoxButtons)x.GetValue(f)).FirstOrDefault();
                    // When no button field exists, FirstOrDefault gives the default
                    // MessageBoxButtons.OK, so the dialog is answered with OK. Assigning
                    // DialogResult on a modal form closes it.
                    f.DialogResult = buttons == MessageBoxButtons.YesNo || buttons == MessageBoxButtons.YesNoCancel ? DialogResult.Yes : DialogResult.OK;
                    // Only one dialog is answered per tick, and no step is posted while any dialog
                    // is open. This keeps a step from acting on a page that is hidden behind a
                    // message box.
                    return;
                }
                // BeginInvoke needs a window handle, so ticks that fire before the owner has been
                // shown do nothing.
                if (busy || !owner.IsHandleCreated) return;
                busy = true;
                owner.BeginInvoke((Action)(() =>
                {
                    try { step(); }
                    finally { busy = false; }
                }));
            };
            // The timer starts before the caller shows the owner, and the caller's using block
            // disposes it when ShowDialog returns.
            timer.Start();
            return timer;
        }

        /// <summary>FunctionManager.Exec_ServoTuningAssistWizard と同じ: 実行可否を見て、子画面の起動を execFuncModal の手順で受け、モーダルで開く</summary>
        private TuningWizard.Result RunWizard(AxisManager axis, Action<TuningWizard, PageBase> onPage)
        {
            string reason;
            // The same precondition check the application makes is asserted first. The reason it
            // reports becomes the failure message.
            Assert.True(TuningWizard.IsAmpStatusExecutable(axis, out reason), reason);
            using (var frm = new TuningWizard())
            {
                frm.Axis = axis;
                // Child forms receive the project, are initialised, and are shown only when
                // PrepareLoad reports they may launch. ShowDialog with the wizard as owner blocks
                // inside the page's event until the child closes, while Drive keeps ticking in
                // that nested loop.
                frm.RequireModalLaunch += (s, a) =>
                {
                    a.Form.ProjectManager = project;
                    a.Form.Init();
                    a.Launched = a.Form.PrepareLoad();
                    if (a.Launched) a.Form.ShowDialog(frm);
                };
                // PrepareLoad has to succeed before the wizard is shown.
                Assert.True(frm.PrepareLoad());
                // One stopwatch covers the whole run, so the 60 second limit applies to the entire
                // wizard and not to a single page.
                var watch = Stopwatch.StartNew();
                Action step = () =>
                {
                    // Skips polls that arrive before the wizard appears or after it has closed.
                    if (!frm.Visible) return;
                    // The page panel is expected to hold exactly one page, which is the current
                    // one.
                    var page = (PageBase)Find<Panel>(frm, "dPagePanel").Controls.Cast<Control>().Single();
                    // Once the run passes 60 seconds, the page name is recorded and the wizard
                    // exits with None. The test then fails with a message instead of hanging.
                    if (watch.ElapsedMilliseconds > 60000)
                    {
                        dialogs.Add("timeout on " + page.GetType().Name);
                        frm.NavigateExit(TuningWizard.Result.None);
                        return;
                    }
                    onPage(frm, page);
                };
                using (Drive(frm, step))
                {
                    frm.ShowDialog();
                }
                // The result is read after ShowDialog returns but before the using block disposes
                // the form.
                return frm.WizardResult;
            }
        }

        /// <summary>
        /// ウィザードの一巡: 初期化パラメータを標準値に戻し、ソフトウェアリセットで再起動、機械条件（位置決め・偏荷重なし・剛性中）と
        /// 負荷仕様を次へ進めると、準備ページが条件表の行（特徴 4, 位置制御 1, モード 1, 応答性 15, FF ゲイン 50）をアンプへ書き、
        /// もう一度再起動してチューニング方法の選択で内部指令を選ぶと、その結果で閉じる。
        /// </summary>
        [Fact]
        public void WizardRunsThroughAndWritesTheChosenTuningParameters()
        {
            using (var amp = new AmpStandIn.StandInAmplifier(0).Start())
            {
                AxisManager axis = TestHost.Connect(amp);
                // The axis is registered in project, which RunWizard hands to the child forms.
                project.AxisInfo.Add(axis.AxisNo, axis);
                try
                {
                    Write(axis, 0xF800, 1, "01");      // アンプステータス: 実行可
                    // 0A is 10. The final read expects 50, which shows that the initial-parameter
                    // step put the standard value back.
                    Write(axis, 0xF81B, 1, "0A");      // 300/000 位置ループの調整比（標準 50）
                    Write(axis, 0xF80A, 2, "1388");    // 180/080 共振フィルタ 5000 Hz
                    Write(axis, 0xF80F, 2, "0064");    // 301/011 インポジション幅 100
                    // 03E8 is 1000.
                    Write(axis, 0xF813, 2, "03E8");    // 180/070, 071 モデル共振は上限（モデル制御を使わない）
                    Write(axis, 0xF815, 2, "03E8");
                    // Page names are recorded only when they change. Repeated polls on one page
                    // add a single entry, while a page visited twice with other pages in between
                    // appears twice.
                    var pages = new List<string>();
                    // The first row of the initial-parameter list is captured on the first poll of
                    // that page only.
                    string initRow = null;
                    TuningWizard.Result result = RunWizard(axis, (frm, page) =>
                    {
                        if (page is InitParameterPage && initRow == null)
                        {
                            var cells = Find<DataGridView>(page, "dInitParametersList").Rows[0].Cells;
                            initRow = cells[0].FormattedValue + " " + cells[1].FormattedValue + " " + cells[2].FormattedValue;
                        }
                        // 再起動ページはスタンドインがソフトウェアリセットに応じるので、その待ちパネルを出す
                        string name = page.GetType().Name + (page is RebootPage ? ":" + page.Controls[0].GetType().Name : "");
                        if (pages.LastOrDefault() != name) pages.Add(name);
                        if (page is RebootPage) return;  // 再起動が済むと自分で次へ進む
                        // After the radio buttons are set, the code falls through to the Next
                        // click in the same step.
                        if (page is MachineConditionPage)
                        {
                            Find<RadioButton>(page, "dMachinCtrlValue_P2P").Checked = true;
                            Find<RadioButton>(page, "dOfsLoadValue_Nothing").Checked = true;
                            Find<RadioButton>(page, "dMachineRegidityValue_Middle").Checked = true;
                        }
                        // Choosing the internal command closes the wizard with that result. The
                        // step returns here so that Next is not clicked as well.
                        if (page is TuningSelectPage)
                        {
                            Find<Button>(page, "dOpCmdInternal").PerformClick();
                            return;
                        }
                        // Every page not handled above just advances.
                        Find<Button>(frm, "dNavi_Next").PerformClick();
                    });
                    // The failure message carries both the recorded dialogs and the page path, so
                    // a wrong result shows where the run went.
                    Assert.True(result == TuningWizard.Result.LinkTuningInternal, string.Join(" | ", dialogs) + " / " + string.Join(" > ", pages));
                    Assert.Equal(new[] { "InitParameterPage", "RebootPage:SoftwareResetPanel", "MachineConditionPage", "SpecInatiaPage",
                        "SpecResonancePage", "SpecVibratePage", "TuningReadyPage", "RebootPage:SoftwareResetPanel", "TuningSelectPage" }, pages);
                    // The captured row joins the first three formatted cells with spaces.
                    Assert.Equal("Control I/F 00 Position loop ratio", initRow);   // グループと番号の列
                    Assert.Equal(50, ReadInt(axis, 0xF81B, 1));
                    Assert.Equal(4, ReadInt(axis, 0xF802, 1));     // 301/053 特徴
                    Assert.Equal(1, ReadInt(axis, 0xF819, 1));     // 301/051 位置制御
                    Assert.Equal(1, ReadInt(axis, 0xF801, 1));     // 301/052 モード
                    Assert.Equal(15, ReadInt(axis, 0xF81A, 1));    // 301/054 応答性
                    Assert.Equal(50, ReadInt(axis, 0xF804, 2));    // 302/021 FF ゲイン
                    // A clean run raises no message box at all, not even a confirmation.
                    Assert.True(dialogs.Count == 0, string.Join(" | ", dialogs));
                }
                finally
                {
                    axis.DisConnect();
                }
            }
        }

        /// <summary>数値パラメータの上下限はその長さと符号の型に収まる（上限が型を越えると、入力欄が上限を通して 16 進変換で桁あふれする）</summary>
        [Fact]
        public void AppParameterLimitsFitTheirDataType()
        {
            // No amplifier is involved here. The application address table is loaded straight into
            // a dataset and every row is checked.
            var ds = new SS00080.DSAmpInfo();
            ds.LoadTBL_500_SetupApplicationAddress("0096", "0001", 0, null, 0, null);
            foreach (var info in new SS00080.ApplicationAddressInfoManager(ds.TBL_500_SetupApplicationAddress, new string[0]).Values)
            {
                // Only the two numeric data type codes are checked, and only rows that have an
                // upper limit.
                if ((info.DataType != "01" && info.DataType != "02") || info.Row.IsLimitUpperNull()) continue;
                var size = SS00020.NumericClassBase.CreateNumericClass(SS00020.DataTypeUtil.GetDataType(info.DataLen, info.Signed));
                // Limits are stored in display units, so they are scaled to raw units first. With
                // two decimal places, 655.35 becomes 65535, and that value must fit within the
                // type's MinValue and MaxValue.
                decimal scale = (decimal)Math.Pow(10, info.DecimalPlaces);
                decimal upper = AxisUtils.ParseNumericDataTypeValue(info.Row.LimitUpper, info) * scale;
                decimal lower = AxisUtils.ParseNumericDataTypeValue(info.Row.LimitLower, info) * scale;
                // The message names the division and code together with the scaled range, which
                // identifies the row that overflows.
                Assert.True(size.MinValue <= lower && upper <= size.MaxValue, info.Row.AppDivision + "/" + info.Row.AppCode + " " + lower + ".." + upper);
            }
        }

        /// <summary>
        /// 軌跡制御の条件: 振動ページはモデル共振周波数が反共振周波数より低いと警告して留まり、直すと進む。準備ページは軌跡制御の行
        /// （偏荷重・モデル制御を問わず、剛性高: 特徴 6, 位置制御 0, モード 1, 応答性 25, FF ゲイン 60）を選び、FF ゲインは 302/022 に書く。
        /// 選択ページは推奨 Kp を Kp へ写し、外部指令を選ぶとその結果で閉じる。
        /// </summary>
        [Fact]
        public void TrackingConditionsPickTheTrackingRowAndCopyTheRecommendedGain()
        {
            using (var amp = new AmpStandIn.StandInAmplifier(0).Start())
            {
                AxisManager axis = TestHost.Connect(amp);
                project.AxisInfo.Add(axis.AxisNo, axis);
                try
                {
                    Write(axis, 0xF800, 1, "01");
                    Write(axis, 0xF80A, 2, "1388");
                    Write(axis, 0xF813, 2, "01F4");    // 180/070 反共振 500 Hz
                    Write(axis, 0xF815, 2, "0320");    // 180/071 共振 800 Hz
                    Write(axis, 0xF882, 2, "002D");    // 302/010 推奨 Kp 45
                    // Unlike the first test, every poll is recorded here, so the number of entries
                    // for a page equals the number of steps run on it.
                    var pages = new List<string>();
                    TuningWizard.Result result = RunWizard(axis, (frm, page) =>
                    {
                        pages.Add(page.GetType().Name);
                        if (page is RebootPage) return;
                        if (page is MachineConditionPage)
                        {
                            Find<RadioButton>(page, "dMachinCtrlValue_Tracking").Checked = true;
                            Find<RadioButton>(page, "dOfsLoadValue_Exist").Checked = true;
                            Find<RadioButton>(page, "dMachineRegidityValue_High").Checked = true;
                        }
                        if (page is SpecVibratePage)
                        {
                            // 上限（推奨値）でないので設定を使う（画面の処理の中なので失敗は記録する）
                            if (!Find<CheckBox>(page, "dUseSetting").Checked) dialogs.Add("model resonance settings not in use");
                            // On the first visit no dialog has been recorded yet, so 400 is
                            // entered. That is below the 500 Hz anti-resonance, so Next raises the
                            // warning and the page stays. On the next poll the warning is in
                            // dialogs, so 800 is entered and Next advances.
                            Find<SS00100.Control.NumberParameterEdit>(page, "dBaseVibrateResonance").Value = dialogs.Count == 0 ? 400 : 800;
                        }
                        if (page is TuningSelectPage)
                        {
                            Find<Button>(page, "dOpCmdExternal").PerformClick();
                            return;
                        }
                        Find<Button>(frm, "dNavi_Next").PerformClick();
                    });
                    Assert.True(result == TuningWizard.Result.LinkTuningExternal, string.Join(" | ", dialogs) + " / " + string.Join(" > ", pages.Distinct()));
                    // Two polls on the vibration page mean one rejected attempt followed by one
                    // accepted attempt.
                    Assert.Equal(2, pages.Count(p => p == "SpecVibratePage"));
                    Assert.True(dialogs.Count == 1, string.Join(" | ", dialogs));
                    // The single recorded dialog must be the model-resonance warning.
                    Assert.EndsWith(": " + Res("Msg_WrnInvalidModelResoFreq"), dialogs[0]);   // 共振 < 反共振 の警告
                    // The corrected 800 Hz value must have reached the amplifier.
                    Assert.Equal(800, ReadInt(axis, 0xF815, 2));
                    Assert.Equal(6, ReadInt(axis, 0xF802, 1));     // 301/053 特徴
                    Assert.Equal(0, ReadInt(axis, 0xF819, 1));     // 301/051 位置制御
                    Assert.Equal(25, ReadInt(axis, 0xF81A, 1));    // 301/054 応答性
                    Assert.Equal(60, ReadInt(axis, 0xF884, 2));    // 302/022 FF ゲイン（軌跡制御）
                    Assert.Equal(0, ReadInt(axis, 0xF804, 2));     // 302/021 は書かない
                    Assert.Equal(45, ReadInt(axis, 0xF886, 2));    // 302/023 Kp = 推奨 Kp
                }
                finally
                {
                    axis.DisConnect();
                }
            }
        }

        /// <summary>再起動ページ: サーボオンのアンプはソフトウェアリセットの準備を断り（80）、ページはその理由を出して留まる（終了の確認に はい）</summary>
        [Fact]
        public void RebootPageShowsWhyAServoOnAmplifierRefusesTheReset()
        {
            using (var amp = new AmpStandIn.StandInAmplifier(0).Start())
            {
                AxisManager axis = TestHost.Connect(amp);
                project.AxisInfo.Add(axis.AxisNo, axis);
                try
                {
                    Write(axis, 0xF800, 1, "01");
                    // 慣性モーメント計測の準備とサーボオン
                    foreach (var code in new[] { TestOperationTuningService.RequestCode.Code_01, TestOperationTuningService.RequestCode.Code_03 })
                    {
                        // Code_01 and then Code_03 are sent as separate requests, in that order,
                        // and each must succeed before the wizard is opened.
                        var req = new RequestProcess(axis.AxisNumber);
                        req.SendService.Add(TestOperationTuningService.CreateSendServiceString(TestOperationTuningService.TestOperationTuningType.Inertia, code));
                        ApplicationSettingsManager.Instance.CommunicationManager.EntryRequestProcess(req);
                        Assert.Equal(CommunicationResult.Success, req.Result);
                    }
                    string shown = null;
                    TuningWizard.Result result = RunWizard(axis, (frm, page) =>
                    {
                        // This also runs through the check below. An initial-parameter page is not
                        // a reboot page, so the step ends there.
                        if (page is InitParameterPage) Find<Button>(frm, "dNavi_Next").PerformClick();
                        // Polls do nothing until the reboot page makes its timeout label visible.
                        if (!(page is RebootPage) || !Find<Label>(page, "dTimeoutMessage").Visible) return;
                        shown = Find<Label>(page, "dTimeoutMessage").Text;
                        // Exiting asks for confirmation, which Drive answers with Yes. That
                        // confirmation is the one dialog the test expects.
                        frm.NavigateExit(TuningWizard.Result.None);
                    });
                    Assert.Equal(TuningWizard.Result.None, result);
                    // The reason shown is the resource message formatted with the status code 80
                    // that the amplifier returned.
                    Assert.Equal(string.Format(Res("Msg_ErrRebootServoStat"), "80"), shown);
                    Assert.True(dialogs.Count == 1, string.Join(" | ", dialogs));
                }
                finally
                {
                    axis.DisConnect();
                }
            }
        }
        /// <summary>再起動ページの手動リセット: 続行で再接続し、アンプが通常（00）を返せば再起動済みとして完了する</summary>
        [Fact]
        public void HardwareResetPanelCompletesWhenTheRestartedAmplifierReportsNormal()
        {
            using (var amp = new AmpStandIn.StandInAmplifier(0).Start())
            {
                AxisManager axis = TestHost.Connect(amp);
                // Only the panel is tested here, so the axis is not registered in project.
                try
                {
                    bool completed = false;
                    using (var frm = new Form())
                    using (var panel = new SS01050.WizardPages.Reboot.HardwareResetPanel { Axis = axis })
                    {
                        frm.Controls.Add(panel);
                        panel.RebootCompleted += (s, e) => completed = true;
                        // The form is shown modelessly so that it has a handle, which Drive needs
                        // before it can post steps.
                        frm.Show();
                        panel.BeginReboot();
                        // The step is empty, so the timer only answers message boxes that open
                        // while the click below is blocking.
                        using (Drive(frm, () => { }))
                        {
                            // The click runs on the test thread. The completion event is expected
                            // to have fired by the time it returns, because completed is checked
                            // right after.
                            Find<Button>(panel, "dTryContinue").PerformClick();
                        }
                    }
                    Assert.True(completed, string.Join(" | ", dialogs));
                    // The continue path has to leave the axis reconnected.
                    Assert.True(axis.IsConnected);
                    Assert.Empty(dialogs);
                }
                finally
                {
                    axis.DisConnect();
                }
            }
        }


        /// <summary>アンプステータスの表（TBL_121）に無い値は、名称でなく「実行できない」の汎用の理由になる</summary>
        [Fact]
        public void AmpStatusWithoutATableEntryGivesTheGenericReason()
        {
            using (var amp = new AmpStandIn.StandInAmplifier(0).Start())
            {
                AxisManager axis = TestHost.Connect(amp);
                try
                {
                    string reason;
                    // Status 05 has no entry in the status table.
                    Write(axis, 0xF800, 1, "05");
                    Assert.False(TuningWizard.IsAmpStatusExecutable(axis, out reason));
                    Assert.Equal(Res("Msg_ErrCantExecAmpStatus"), reason);
                }
                finally
                {
                    axis.DisConnect();
                }
            }
        }

        /// <summary>
        /// 慣性モーメント計測: ウィザードの負荷仕様ページから開き（確認に OK）、サーボオンで正方向の位置決め 1 回を測定し、
        /// アンプの推定値（301/022）を記憶して受理する。サーボオンの間は閉じず、サーボオフの後の受理でページの負荷慣性モーメント比になり、
        /// 次へで 301/021 に書かれる。
        /// </summary>
        [Fact]
        public void InertiaMeasurementGivesTheLoadInertiaOfTheWizard()
        {
            using (var amp = new AmpStandIn.StandInAmplifier(0).Start())
            {
                AxisManager axis = TestHost.Connect(amp);
                project.AxisInfo.Add(axis.AxisNo, axis);
                try
                {
                    Write(axis, 0xF800, 1, "01");
                    // 00FA is 250, which the measurement window is expected to show as the
                    // candidate value.
                    Write(axis, 0xF880, 2, "00FA");    // 301/022 推定値 250 %
                    // The position is recorded first, so that a change at the end proves the
                    // positioning motion really ran.
                    int before = ReadInt(axis, AmpStandIn.StandInAmplifier.AddrPosition, 4);
                    // Indexes the current measurement step and is shared across polls. It advances
                    // only when that step returns true, so a step that returns false is retried on
                    // the next tick.
                    int stage = 0;
                    // This stopwatch limits only the measurement to 30 seconds. It runs separately
                    // from RunWizard's overall limit.
                    var watch = Stopwatch.StartNew();
                    string measured = null;
                    RunWizard(axis, (frm, page) =>
                    {
                        if (page is RebootPage) return;
                        // Once the measured value has been accepted and the wizard has moved past
                        // the inertia page, the run stops at the next page. The exit confirmation
                        // becomes the third dialog.
                        if (page is SpecResonancePage)
                        {
                            frm.NavigateExit(TuningWizard.Result.None);   // 終了の確認に はい
                            return;
                        }
                        // Pages other than the inertia page, and the inertia page after a value
                        // was measured, simply advance, which writes the accepted ratio.
                        if (!(page is SpecInatiaPage) || measured != null)
                        {
                            Find<Button>(frm, "dNavi_Next").PerformClick();
                            return;
                        }
                        // The measurement window is looked up again on each tick, because it only
                        // exists while the page's button click is blocking.
                        MeasureInatia child = null;
                        // These steps run in order against the measurement window: servo on, wait
                        // for the start box, start one measurement, wait for it to finish, latch
                        // and try to accept, switch the servo off, and accept again.
                        var steps = new Func<bool>[]
                        {
                            () => { Find<RadioButton>(child, "dMeasureServoOn").Checked = true; return true; },
                            () => Find<CheckBox>(child, "dMeasureStart").Enabled,
                            () =>
                            {
                                // CheckBox has no PerformClick, so the protected OnClick is
                                // invoked through reflection to toggle the start box the way a
                                // user click would.
                                Find<NumericUpDown>(child, "dConditionCountValue").Value = 1;
                                typeof(Control).GetMethod("OnClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                                    .Invoke(Find<CheckBox>(child, "dMeasureStart"), new object[] { EventArgs.Empty });
                                return true;
                            },
                            () => Find<Control>(child, "dMeasureCountValue").Text == "1" && !Find<CheckBox>(child, "dMeasureStart").Checked,
                            () =>
                            {
                                // 記憶して受理しても、サーボオンの間は閉じない（警告）
                                Find<Button>(child, "dMeasureInatiaLatch").PerformClick();
                                // Accepting while the servo is on raises a warning instead of
                                // closing the window.
                                Find<Button>(child, "dAcceptInatia").PerformClick();
                                return true;
                            },
                            () =>
                            {
                                // Two dialogs means that both the start confirmation and the
                                // servo-on warning have been answered.
                                if (dialogs.Count < 2) return false;
                                Find<RadioButton>(child, "dMeasureServoOff").Checked = true;
                                return true;
                            },
                            () =>
                            {
                                if (Find<CheckBox>(child, "dMeasureStart").Enabled) return false;   // サーボオフの応答待ち
                                // The candidate text is captured before accepting, because
                                // accepting closes the window.
                                measured = Find<Control>(child, "dMeasureInatiaCandidateValue").Text;
                                Find<Button>(child, "dAcceptInatia").PerformClick();
                                return true;
                            },
                        };
                        Action childStep = () =>
                        {
                            child = Application.OpenForms.OfType<MeasureInatia>().FirstOrDefault(f => f.Visible);
                            // After 30 seconds the servo is switched off and the window is
                            // cancelled, with the current stage recorded, so the run cannot hang
                            // with the servo on.
                            if (child != null && watch.ElapsedMilliseconds > 30000)
                            {
                                dialogs.Add("measurement stopped at step " + stage);
                                Find<RadioButton>(child, "dMeasureServoOff").Checked = true;
                                child.DialogResult = DialogResult.Cancel;
                                return;
                            }
                            // Stages past the end are never indexed, so extra ticks after the last
                            // step do nothing.
                            if (child != null && stage < steps.Length && steps[stage]()) stage++;
                        };
                        // The outer step is still running inside this click, so RunWizard's busy
                        // flag stays set and only childStep drives the measurement window.
                        using (Drive(frm, childStep))
                        {
                            // The click opens the measurement window through RequireModalLaunch
                            // and returns only after that window closes.
                            Find<Button>(page, "dMeasureInatia").PerformClick();
                        }
                    });
                    Assert.Equal("250", measured);
                    Assert.Equal(250, ReadInt(axis, 0xF811, 2));   // 301/021 負荷慣性モーメント比
                    // The position must have moved, which confirms that the one positioning run
                    // actually took place.
                    Assert.NotEqual(before, ReadInt(axis, AmpStandIn.StandInAmplifier.AddrPosition, 4));
                    // 計測の開始の確認、サーボオン中の終了の警告、ウィザードの終了の確認
                    Assert.True(dialogs.Count == 3, string.Join(" | ", dialogs));
                    // The second dialog must be the warning about closing while the servo is on.
                    Assert.EndsWith(": " + Res("Msg_WrnDisallowExitServoOn"), dialogs[1]);
                }
                finally
                {
                    axis.DisConnect();
                }
            }
        }
    }
}
