/*
 * These tests drive the parameter tool windows (backup and recovery, edit permission, parameter
 * initialization, safety parameter settings, and compare) against an in-process amplifier
 * connected through TestHost, then check the values the amplifier reads back. RunWindow launches a
 * window in the same order the application uses and pumps Windows Forms messages. While it waits,
 * a timer answers message boxes, collects their text, and passes any other window to a callback.
 * Each test connects an AxisManager, disconnects it in finally, and disposes the amplifier through
 * using. The "Communication" collection keeps xUnit from running these tests in parallel with
 * other classes in that collection.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00010;
using CalvaVik.SetupSystem.SS00070;
using CalvaVik.SetupSystem.SS00081;
using CalvaVik.SetupSystem.SS00090;
using CalvaVik.SetupSystem.SS00100;
using CalvaVik.SetupSystem.SS00100.Interfaces;
using CalvaVik.SetupSystem.SS00100.Utils;
using Xunit;

namespace CalvaVik.SetupSystem.Tests
{
    /// <summary>パラメータ道具（バックアップ/リカバリ、安全パラメータ、比較、変換）のジョブとその規則</summary>
    [Collection("Communication")]
    public class ParameterToolsTests
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so the axis setup and the ModuleNames
        /// dictionary are rebuilt before each test runs.
        /// </summary>
        public ParameterToolsTests()
        {
            // データベースと設定の準備は軸のテストと同じ
            new AxesTests();
            // 機能名称は FrmMain が起動時に入れる
            SS00000.SystemConstant.ModuleNames = new Dictionary<SS00000.SystemConstant.Module_Type, string>
            {
                { SS00000.SystemConstant.Module_Type.BACKUP, "Parameter backup" },
                { SS00000.SystemConstant.Module_Type.RECOVER, "Parameter recovery" },
            };
        }

        /// <summary>
        /// FunctionManager の execFuncModeless / execFuncModal と同じ順（Init, PrepareLoad, BeginLoad か ShowDialog）で画面を起動し、
        /// 閉じるまでメッセージを回す。メッセージボックスは先頭のボタン（OK / はい）か、cancel なら最後のボタンで答え、
        /// その本文を返す。画面が出ている間は onShown を呼ぶ。画面から開いた別のモーダル画面は onOther に渡し、無ければ閉じる。
        /// </summary>
        private static List<string> RunWindow(FrmSS00101 frm, AxisManager axis, bool cancel = false, Action<FrmSS00101> onShown = null,
            Action<Form> onOther = null)
        {
            // Message box texts are kept in the order they appeared. Timer ticks run only inside a
            // message loop on this thread (ShowDialog or Application.DoEvents below), so the
            // lambdas never race with the test code.
            var shown = new List<string>();
            using (var timer = new System.Windows.Forms.Timer { Interval = 50 })
            {
                // ToList takes a snapshot of OpenForms, because closing a form inside the loop
                // would change the collection being enumerated.
                timer.Tick += (s, e) =>
                {
                    foreach (Form other in Application.OpenForms.Cast<Form>().Where(f => f != frm && f.Visible).ToList())
                    {
                        // Windows that are not message boxes go to onOther, or are closed when no
                        // callback is given. The continue skips the button click logic meant for
                        // message boxes.
                        if (other.GetType().Name != "MessageBoxForm")
                        {
                            if (onOther != null) onOther(other);
                            else other.Close();
                            continue;
                        }
                        // Mono の MessageBoxForm は本文を文字列フィールドに持つ
                        shown.Add(string.Join("|", other.GetType().GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                            .Where(f => f.FieldType == typeof(string)).Select(f => (string)f.GetValue(other))));
                        // Sorting buttons by Left makes First the leftmost button and Last the
                        // rightmost. For a Yes/No box, cancel=false clicks Yes and cancel=true
                        // clicks No.
                        List<Button> buttons = other.Controls.OfType<Button>().OrderBy(b => b.Left).ToList();
                        (cancel ? buttons.Last() : buttons.First()).PerformClick();
                    }
                    // onShown is called on every tick while the window is visible. Callbacks that
                    // must act only once guard themselves with their own flag.
                    if (onShown != null && frm.Visible && !frm.IsDisposed)
                    {
                        onShown(frm);
                    }
                };
                // The timer must start before ShowDialog, because ShowDialog blocks until the
                // window closes; the ticks then come from its modal loop.
                timer.Start();
                frm.OpenKBN = FrmSS00101.OPEN_KBN.AMP;
                frm.Axis = axis;
                frm.Init();
                // When PrepareLoad returns false, the window is never shown, and the loop below
                // still pumps for 500 ms. Any message box shown during PrepareLoad is answered by
                // the timer inside that box's own modal loop.
                if (frm.PrepareLoad())
                {
                    // Here ShowDialog runs the window modally. BeginLoad returns at once and
                    // leaves the window modeless, so only the loop below pumps its messages.
                    if (frm.IsDefaultLoad)
                    {
                        frm.ShowDialog();
                    }
                    else
                    {
                        frm.BeginLoad();
                    }
                }
                // The loop exits when the window is disposed, when it is hidden after at least 500
                // ms, or after 15 s. Example: a modeless window disposed after 2 s ends the loop
                // at about 2 s, and a window never shown ends it at 500 ms.
                var sw = Stopwatch.StartNew();
                while (!frm.IsDisposed && (frm.Visible || sw.ElapsedMilliseconds < 500) && sw.ElapsedMilliseconds < 15000)
                {
                    Application.DoEvents();
                    Thread.Sleep(10);
                }
                // The loop reaching 15000 ms means the window never closed, and the test fails
                // with this message.
                Assert.True(sw.ElapsedMilliseconds < 15000, "window did not finish");
            }
            // Each entry joins every string field of one message box with "|", so callers match
            // with Contains on a substring.
            return shown;
        }

        [Fact]
        public void BackupThenRecoverBringsBackTheBackedUpParameterValue()
        {
            // The amplifier is disposed when the using block ends, after the finally block has
            // disconnected the axis.
            using (var amp = new AmpStandIn.StandInAmplifier(0).Start())
            {
                AxisManager axis = TestHost.Connect(amp);
                try
                {
                    DSParameter.TBL_ParameterInfoRow tvi = axis.ParameterTable.DSParameter.SelectRow(4);
                    // Writing 12.5 before the backup makes the recovered value distinguishable
                    // from the 30.0 written afterwards.
                    Assert.True(AxisUtils.WriteParameterValue(axis.AxisNumber, tvi, 12.5m));

                    // Every confirmation is answered with the first button. Success is detected by
                    // a message containing " finished".
                    List<string> messages = RunWindow(new SS02050.FrmSS02051(), axis);
                    Assert.Contains(messages, m => m.Contains(" finished"));

                    // The value is overwritten after the backup, so only a successful recovery
                    // brings back 12.5.
                    Assert.True(AxisUtils.WriteParameterValue(axis.AxisNumber, tvi, 30.0m));
                    var recover = new SS02050.FrmSS02052();
                    int runEnd = 0;
                    // Counting RunEnd checks that the recovery run reports its end exactly once.
                    recover.RunEnd += (s, e) => runEnd++;
                    messages = RunWindow(recover, axis);
                    Assert.Contains(messages, m => m.Contains(" finished"));
                    Assert.Equal(1, runEnd);
                    Assert.Equal(12.5m, AxisUtils.ReadParameterValue(axis.AxisNumber, tvi));
                }
                finally
                {
                    axis.DisConnect();
                }
            }
        }
        [Fact]
        public void RecoverWithoutBackupEndsWithTheStopMessageAndCancelRunsNothing()
        {
            using (var amp = new AmpStandIn.StandInAmplifier(0).Start())
            {
                AxisManager axis = TestHost.Connect(amp);
                try
                {
                    // 確認で取り消すと要求は出ず、RunEnd も来ない
                    var recover = new SS02050.FrmSS02052();
                    int runEnd = 0;
                    recover.RunEnd += (s, e) => runEnd++;
                    // cancel: true clicks the rightmost button of each message box. Only the
                    // confirmation appears, and RunEnd is never raised.
                    List<string> messages = RunWindow(recover, axis, cancel: true);
                    Assert.Single(messages);
                    Assert.Equal(0, runEnd);

                    // バックアップの無いアンプは継続応答 06 を返す: 中断のメッセージで閉じ、起動済みなので RunEnd は来る
                    recover = new SS02050.FrmSS02052();
                    // runEnd is still 0 from the cancelled run, so the expected 1 comes only from
                    // this second run.
                    recover.RunEnd += (s, e) => runEnd++;
                    messages = RunWindow(recover, axis);
                    // "cannot be started" is matched as a substring of the stop message.
                    Assert.Contains(messages, m => m.Contains("cannot be started"));
                    Assert.Equal(1, runEnd);
                }
                finally
                {
                    axis.DisConnect();
                }
            }
        }

        /// <summary>
        /// 編集許可（機能 ▸ パラメータ、セーフティモジュール付きアンプだけに出る）: スタンドインの軸 2 はセーフティモジュール付きで、
        /// 保護にすると保護と読み返され、編集許可は違うパスワードを断り、正しいパスワード（出荷時 0000）で許可される。
        /// </summary>
        [Fact]
        public void EditPermissionFormProtectsAndPermitsOnlyWithTheRightPassword()
        {
            // SafetyModuleAxis is passed when the amplifier is created, and the connection below
            // uses axis "2", which the summary says carries the safety module.
            using (var amp = new AmpStandIn.StandInAmplifier(0, AmpStandIn.StandInAmplifier.SafetyModuleAxis).Start())
            {
                AxisManager axis = TestHost.Connect(amp, "2");
                try
                {
                    Assert.True(axis.IsSafetyModule);
                    var adapter = new SS00090.Safety.SafetyEditProtectAdapter(axis);
                    // A true result from Check is the permitted state, as the asserts after the
                    // permit run confirm.
                    Assert.True(adapter.Check());

                    var frm = new SS01200.EditPermissionForm();
                    FunctionSituationEventArgs reported = null;
                    frm.FunctionSituation += (s, e) => reported = e;
                    // Restrict is selected and Accept is clicked. The asserts below check the
                    // window's result, the reported event arguments, and the protection read back
                    // through the adapter.
                    RunWindow(frm, axis, onShown: f =>
                    {
                        ((RadioButton)f.Controls.Find("dPermissionRestrict", true)[0]).Checked = true;
                        ((Button)f.Controls.Find("dAccept", true)[0]).PerformClick();
                    });

                    Assert.False(frm.EditPermission);
                    Assert.False(((EditPermissionChangedEventArgs)reported).EditPermission);
                    Assert.False(adapter.Check());

                    // 開き直すと保護が今の設定。許可を選ぶとパスワード画面が出る: 1234 は断られ、0000 で許可になる
                    frm = new SS01200.EditPermissionForm();
                    // The reported variable is reused, so after this run it holds the event from
                    // the second window.
                    frm.FunctionSituation += (s, e) => reported = e;
                    // The accepted flag makes the permit selection run only once. The busy flag
                    // blocks a second password entry while a posted click is still pending,
                    // because the timer keeps ticking during the password window's modal loop.
                    bool accepted = false, busy = false;
                    var passwords = new Queue<string>(new[] { "1234", "0000" });
                    List<string> messages = RunWindow(frm, axis, onShown: f =>
                    {
                        if (accepted) return;
                        accepted = true;
                        Assert.True(((RadioButton)f.Controls.Find("dPermissionRestrict", true)[0]).Checked);
                        ((RadioButton)f.Controls.Find("dPermissionEdit", true)[0]).Checked = true;
                        // BeginInvoke posts the click, so the tick handler returns before the
                        // Accept handler runs and opens the password window.
                        f.BeginInvoke(new Action(((Button)f.Controls.Find("dAccept", true)[0]).PerformClick));
                    }, onOther: f =>
                    {
                        // Other windows are ignored, and nothing more happens once both passwords
                        // have been used.
                        if (busy || passwords.Count == 0 || !(f is SS00090.Safety.SafetyPasswordInputForm)) return;
                        busy = true;
                        // The queue supplies the wrong password first, which must produce the
                        // "password is invalid" message, and then the correct one.
                        f.Controls.Find("dPassword", true)[0].Text = passwords.Dequeue();
                        f.BeginInvoke(new Action(() => { ((Button)f.Controls.Find("dAccept", true)[0]).PerformClick(); busy = false; }));
                    });

                    Assert.Contains(messages, m => m.Contains("password is invalid"));
                    Assert.True(frm.EditPermission);
                    Assert.True(((EditPermissionChangedEventArgs)reported).EditPermission);
                    Assert.True(adapter.Check());
                }
                finally
                {
                    axis.DisConnect();
                }
            }
        }

        /// <summary>パラメータ初期化（セーフティモジュール付きアンプ）: 変えたパラメータと保護パスワードが出荷時の値に戻る</summary>
        [Fact]
        public void ParameterInitFormInitializesTheSafetyParametersAndReportsCompletion()
        {
            using (var amp = new AmpStandIn.StandInAmplifier(0, AmpStandIn.StandInAmplifier.SafetyModuleAxis).Start())
            {
                AxisManager axis = TestHost.Connect(amp, "2");
                try
                {
                    // Row 0 is KP1, whose initial value is checked below. It is set to 120 so that
                    // initialization has something to reset.
                    DSParameter.TBL_ParameterInfoRow kp1 = axis.ParameterTable.DSParameter.SelectRow(0);
                    Assert.True(AxisUtils.WriteParameterValue(axis.AxisNumber, kp1, 120m));
                    var adapter = new SS00090.Safety.SafetyEditProtectAdapter(axis);
                    // Changing the password to 1234 makes Verify("0000") fail, which proves that
                    // initialization restores the factory password.
                    Assert.True(adapter.SetPassword("1234"));
                    Assert.False(adapter.Verify("0000"));

                    var frm = new SS01200.ParameterInitForm();
                    FunctionSituationEventArgs reported = null;
                    frm.FunctionSituation += (s, e) => reported = e;
                    // The returned message texts are not used. The reported variable holds the
                    // last FunctionSituation event the window raised.
                    RunWindow(frm, axis);

                    Assert.Equal(FunctionSituationKind.ParamInitCompleted, reported.Kind);
                    Assert.Equal(30m, AxisUtils.ReadParameterValue(axis.AxisNumber, kp1));   // KP1 の初期値
                    Assert.True(adapter.Verify("0000"));
                }
                finally
                {
                    axis.DisConnect();
                }
            }
        }

        [Fact]
        public void ParamInitRefusedByTheAmplifierFailsAtTheStartPoint()
        {
            using (var amp = new AmpStandIn.StandInAmplifier(0, AmpStandIn.StandInAmplifier.SafetyModuleAxis).Start())
            {
                AxisManager axis = TestHost.Connect(amp, "2");
                try
                {
                    // 保護中のアンプは実行要求を 0F で返す: 開始点 E1 の通信エラーになる
                    Assert.True(new SS00090.Safety.SafetyEditProtectAdapter(axis).SetRestrict());
                    // The operator runs directly, without a window, and is disposed by the using
                    // block.
                    using (var op = new SS01200.ParamInit.ParamInitOperator(axis) { ObserveInterval = 50 })
                    {
                        // Execute must throw ParamInitCommException, and ErrorPoint "E1"
                        // identifies the start point named in the comment above.
                        var ex = Assert.Throws<SS01200.ParamInit.ParamInitCommException>(() => op.Execute());
                        Assert.Equal("E1", ex.ErrorPoint);
                    }
                }
                finally
                {
                    axis.DisConnect();
                }
            }
        }
        /// <summary>
        /// パラメータ設定（セーフティモジュール付きアンプ）: 画面は安全メモリ読み出し(89)で値を、110/500 でチェックサムを読み、
        /// 変えた 2 つのパラメータを安全メモリ書き込み(88 の 2 段)と書き込み判定(1A)で書いて読み返す
        /// </summary>
        [Fact]
        public void ParameterSettingsReadsAndWritesTheSafetyParameters()
        {
            using (var amp = new AmpStandIn.StandInAmplifier(0, AmpStandIn.StandInAmplifier.SafetyModuleAxis).Start())
            {
                AxisManager axis = TestHost.Connect(amp, "2");
                try
                {
                    DSParameter ds = axis.ParameterTable.DSParameter;
                    var frm = new SS02000.FrmParamListEdit();
                    string readKp1 = null, readSum = null, writtenSum = null;
                    // The no-op onOther leaves any other window open instead of the default close.
                    List<string> messages = RunWindow(frm, axis, onShown: f =>
                    {
                        // The readKp1 variable doubles as the once-only guard, because it is null
                        // only before the first callback.
                        if (readKp1 != null) return;
                        // NowValue is the hex text read from the amplifier; "001E" is 30 in
                        // decimal.
                        readKp1 = ds.SelectRow(0).NowValue;
                        readSum = f.Controls.Find("dCheckSum", true)[0].Text;
                        // InputValue takes hex text: "0078" is 120 and "00C8" is 200 in decimal.
                        ds.SelectRow(0).InputValue = "0078";    // KP1 120
                        ds.SelectRow(12).InputValue = "00C8";   // INP 200
                        // The menu click and Close are posted with BeginInvoke, so this tick
                        // handler returns before the write runs.
                        f.BeginInvoke(new Action(() =>
                        {
                            // [アンプ]-[パラメータ書き込み]（読み込みに失敗した画面では押せない）
                            ((ToolStripMenuItem)typeof(SS02000.FrmParamListEdit).GetField("dMenuItem_AmpParamWrite",
                                System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(f)).PerformClick();
                            // The checksum is captured after the write, before the window closes.
                            writtenSum = f.Controls.Find("dCheckSum", true)[0].Text;
                            f.Close();
                        }));
                    }, onOther: f => { });

                    Assert.Equal("001E", readKp1);   // KP1 30
                    // After the write, both values are read back directly from the amplifier,
                    // independent of the window.
                    Assert.Contains(messages, m => m.Contains("were written to the servo amplifier"));
                    Assert.Equal(120m, AxisUtils.ReadParameterValue(axis.AxisNumber, ds.SelectRow(0)));
                    Assert.Equal(200m, AxisUtils.ReadParameterValue(axis.AxisNumber, ds.SelectRow(12)));
                    // 表示したチェックサムは、読み返した値からプログラムが計算するもの（ファイル保存と同じ ParameterUtility.SetCheckSum）
                    foreach (DSParameter.TBL_ParameterInfoRow row in ds.TBL_ParameterInfo) row.InputValue = row.IsNowValueNull() ? null : row.NowValue;
                    // The loop above copies NowValue into InputValue for every row. SetCheckSum
                    // then computes from those values and stores the result in row 0x3FE, which is
                    // compared below.
                    ParameterUtility.SetCheckSum(axis.TBL500SetupApplicationAddress, axis.TBL010Amp, axis.ParameterTable);
                    Assert.Equal(ds.SelectRow(0x3FE).InputValue, writtenSum);
                    // The checksum must differ from the one first shown, because two parameter
                    // values changed.
                    Assert.NotEqual(readSum, writtenSum);
                }
                finally
                {
                    axis.DisConnect();
                }
            }
        }

        [Fact]
        public void SafetyParameterWriteRefusedWhileProtectedFailsAtTheFirstStage()
        {
            using (var amp = new AmpStandIn.StandInAmplifier(0, AmpStandIn.StandInAmplifier.SafetyModuleAxis).Start())
            {
                AxisManager axis = TestHost.Connect(amp, "2");
                try
                {
                    // 保護中のアンプは書き込み(88)を 0F06 で返す: 第 1 ステージ E1 で止まり、値は変わらない
                    Assert.True(new SS00090.Safety.SafetyEditProtectAdapter(axis).SetRestrict());
                    DSParameter.TBL_ParameterInfoRow kp1 = axis.ParameterTable.DSParameter.SelectRow(0);
                    // The lambda supplies "0078" (120) as the value to write for the row.
                    var ex = Assert.Throws<SS00090.Safety.SafetyParameterWriteException>(
                        () => SS00090.Safety.SafetyUtils.WriteParameterValueSafety(axis.AxisNumber, kp1, kp1, r => "0078"));
                    Assert.Equal("E1", ex.ThrowPoint);
                    // KP1 reads back as its initial 30, so the refused write changed nothing.
                    Assert.Equal(30m, AxisUtils.ReadParameterValue(axis.AxisNumber, kp1));
                }
                finally
                {
                    axis.DisConnect();
                }
            }
        }

        /// <summary>軸の全パラメータをパラメータファイルに保存する（パラメータ編集画面の保存と同じ ParameterFileManager で）</summary>
        private static string SaveAxisParameters(AxisManager axis)
        {
            // Guid format "N" gives 32 hex digits without hyphens, so each call gets its own temp
            // file.
            string path = Path.Combine(Path.GetTempPath(), "paramtools-" + Guid.NewGuid().ToString("N") + ".prm");
            DSParameter.TBL_ParameterInfoDataTable table = ParamUtils.CreateLoadParameters(null, axis, null, "read");
            var file = new ParameterFileManager { AmpID = axis.AmpId, AmpType = axis.AmpModel, MotorType = axis.MotorModel };
            file.Open(path, false);
            // The progress window is only needed during Save and is disposed right after. The file
            // is then closed so that it can be read back.
            using (var bar = new SS00030.FrmProcessBar())
            {
                file.Save(bar, 1, (DSParameter)table.DataSet, axis.AxisNo);
            }
            file.Close();
            return path;
        }

        /// <summary>比較結果の画面を表示し、左右の表の先頭行（グループ|番号|値）を返す。表の列は 4 列だけ</summary>
        private static string[] ShownDiffRows(Form frm)
        {
            // The window is shown modelessly. About 200 ms of pumping (20 × 10 ms) lets the grids
            // fill before they are read.
            frm.Show();
            for (int i = 0; i < 20; i++) { Application.DoEvents(); Thread.Sleep(10); }
            return new[] { "dLeftDiffParameters", "dRightDiffParameters" }.Select(name =>
            {
                var grid = (DataGridView)frm.Controls.Find(name, true)[0];
                Assert.Equal(4, grid.Columns.Count);
                DataGridViewCellCollection cells = grid.Rows[0].Cells;
                // Columns 0, 1 and 3 give group, number and value, skipping the name in column 2.
                // Example: "Servo gain|02|30.0".
                return cells[0].FormattedValue + "|" + cells[1].FormattedValue + "|" + cells[3].FormattedValue;
            }).ToArray();
        }

        /// <summary>比較対象の選択画面で右側にファイルを選んで比較を押す（左の軸は軸名で出ている）</summary>
        private static bool PickRightFile(Form other, string path)
        {
            // Returning false for any other window lets the timer call this on every open window
            // on each tick.
            var selector = other as SS02040.FrmCompareSelector;
            if (selector == null) return false;
            // The search is not recursive (false). The ComboBox is taken from the first control in
            // Panel1 of dParameterSelectors.
            ComboBox axes = ((SplitContainer)selector.Controls.Find("dParameterSelectors", false)[0]).Panel1.Controls[0].Controls.OfType<ComboBox>().Single();
            Assert.Equal("Axis 1", axes.GetItemText(axes.Items[0]));
            // Only the right side is set; the left side stays the fixed axis.
            selector.TargetInfo2.ParameterSource = SS02040.ParameterSelector.SourceType.FromFile;
            selector.TargetInfo2.FilePath = path;
            ((Button)selector.Controls.Find("dCompareButton", true)[0]).PerformClick();
            return true;
        }

        [Fact]
        public void CompareAmplifierWithFileFindsTheChangedValueAndTheSavedResultReopens()
        {
            using (var amp = new AmpStandIn.StandInAmplifier(0).Start())
            {
                AxisManager axis = TestHost.Connect(amp);
                // The file variable stays null until the parameters are saved, so the finally
                // block deletes only files that were created.
                string file = null, log = Path.Combine(Path.GetTempPath(), "paramtools-" + Guid.NewGuid().ToString("N") + ".csv");
                try
                {
                    DSParameter.TBL_ParameterInfoRow tvi = axis.ParameterTable.DSParameter.SelectRow(4);
                    Assert.True(AxisUtils.WriteParameterValue(axis.AxisNumber, tvi, 12.5m));
                    // The file keeps 12.5 while the amplifier is changed to 30.0, giving exactly
                    // one difference.
                    file = SaveAxisParameters(axis);
                    Assert.True(AxisUtils.WriteParameterValue(axis.AxisNumber, tvi, 30.0m));

                    // パラメータ編集画面から開いたときと同じく軸を左に固定し、右にファイルを選ぶ
                    var compare = new SS02040.FrmParameterCompare { FixedAxis = axis };
                    // Setting OpenKBN, Axis and Init follows the same order RunWindow uses before
                    // PrepareLoad.
                    compare.OpenKBN = FrmSS00101.OPEN_KBN.AMP;
                    compare.Axis = axis;
                    compare.Init();
                    // The selector is answered from timer ticks while PrepareLoad runs. The timer
                    // is disposed once PrepareLoad returns.
                    using (var timer = new System.Windows.Forms.Timer { Interval = 50 })
                    {
                        timer.Tick += (s, e) => Application.OpenForms.Cast<Form>().ToList().ForEach(f => PickRightFile(f, file));
                        timer.Start();
                        Assert.True(compare.PrepareLoad());
                    }
                    // Single requires exactly one differing parameter, and its common address is
                    // the 4 that was changed.
                    DSDifferentParameter.TBL_DifferentParameterRow diff = compare.DifferentParameters.TBL_DifferentParameter.Cast<DSDifferentParameter.TBL_DifferentParameterRow>().Single();
                    // The left column shows the amplifier's current 30.0 and the right column
                    // shows the file's 12.5.
                    Assert.Equal(4, diff.CommonAddress);
                    // 表示した結果の表は グループ/番号/名称/値 の列だけで、両側の値を出す
                    Assert.Equal(new[] { "Servo gain|02|30.0", "Servo gain|02|12.5" }, ShownDiffRows(compare));

                    // 比較結果を保存し、比較結果画面で読み直して表示する
                    compare.SaveCompareLog(log);
                    // The compare window is disposed before the log view is opened, so only the
                    // saved log supplies the second display.
                    compare.Dispose();
                    // PrepareLoad reads the log from FilePath. The same rows and the left label
                    // "Axis 1" must come back.
                    var view = new SS02045.FrmParameterCompareLog(null) { FilePath = log };
                    Assert.True(view.PrepareLoad());
                    Assert.Equal(new[] { "Servo gain|02|30.0", "Servo gain|02|12.5" }, ShownDiffRows(view));
                    Assert.Equal("Axis 1", view.CompareLog.CompareInfo_TargetLabel[0]);
                    view.Dispose();
                }
                finally
                {
                    axis.DisConnect();
                    // Both temp files are removed even when an assert failed.
                    foreach (string f in new[] { file, log }) if (f != null && File.Exists(f)) File.Delete(f);
                }
            }
        }

        [Fact]
        public void CompareSkipsEqualValuesAndClassesNotComparedAndMarksOneSidedParametersUnknown()
        {
            // This test needs no amplifier, because it calls CreateDifferentParameters directly on
            // two tables built here.
            var ds = new DSParameter();
            var left = ds.TBL_ParameterInfo;
            // DataTable.Clone copies the schema without rows, so both sides share the columns and
            // start empty.
            var right = (DSParameter.TBL_ParameterInfoDataTable)left.Clone();
            // When the level is null, ParameterLevel is left unset on the row.
            Action<DSParameter.TBL_ParameterInfoDataTable, int, string, string> add = (t, address, level, value) =>
            {
                var row = (DSParameter.TBL_ParameterInfoRow)t.NewRow();
                row.Address = address;
                row.Name = "P" + address;
                if (level != null) row.ParameterLevel = level;
                row.NowValue = value;
                t.Rows.Add(row);
            };
            // These values differ only in letter case, so they count as equal and no difference
            // row is produced.
            add(left, 0, "1", "001E"); add(right, 0, "1", "001e");   // 同じ値（大小文字違い）
            add(left, 2, "1", "0032"); add(right, 2, "1", "0033");   // 違う値
            add(left, 4, "3", "0001"); add(right, 4, "3", "0002");   // 比較しない分類
            add(left, 6, null, "00"); add(right, 6, null, "01");     // 分類なしは "0000"
            add(right, 8, "1", "0005");                              // 右にだけある

            // Levels "1" and "0000" are compared. Address 4 (level 3) is skipped, and address 6 is
            // kept because an unset level counts as "0000".
            var rows = SS02040.FrmParameterCompare.CreateDifferentParameters(left, right, new[] { "1", "0000" })
                .TBL_DifferentParameter.Cast<DSDifferentParameter.TBL_DifferentParameterRow>().ToList();
            // Result rows come out in address order: 2 (different value), 6 (unset level), and 8
            // (only on the right).
            Assert.Equal(new[] { 2, 6, 8 }, rows.Select(r => r.CommonAddress));
            // The side that lacks the parameter shows "(Unknown)", and the other side keeps its
            // own value.
            Assert.Equal("(Unknown)", rows[2].LeftNowValue);
            Assert.Equal("0005", rows[2].RightNowValue);
        }

    }
}
