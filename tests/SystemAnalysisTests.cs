using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00000;
using CalvaVik.SetupSystem.SS00010;
using CalvaVik.SetupSystem.SS00070;
using CalvaVik.SetupSystem.SS00090;
using CalvaVik.SetupSystem.SS00091;
using CalvaVik.SetupSystem.SS00100;
using CalvaVik.SetupSystem.SS06300;
using CalvaVik.SetupSystem.SS06300.Common;
using CalvaVik.SetupSystem.SS06300.ConditionSetting;
using CalvaVik.SetupSystem.SS06300.ScreenMain;
using CalvaVik.SetupSystem.SS06300.Running;
using CalvaVik.SetupSystem.SS06300.PrintManager;
using Xunit;

namespace CalvaVik.SetupSystem.Tests
{
    /// <summary>システム解析（057 SS06300）を、FunctionManager（005）と同じ作り方の画面と実クラスで動かす。</summary>
    [Collection("Communication")]
    public class SystemAnalysisTests
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so this setup runs again before each one.
        /// The database path is set before the settings and resource managers are created, and the
        /// conversion tool is copied next to the executable on every run, overwriting any earlier
        /// copy.
        /// </summary>
        public SystemAnalysisTests()
        {
            // Points the data layer at the parameter database shipped in the test output folder.
            DataManager.DatabasePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Database", "AmpDescription.db3");
            // Copies the shipped configuration file and the motor version folder to where the
            // application expects them.
            TestHost.PlaceShippedFiles("setup.config", Path.Combine("MotorFiles", "MotorVersion"));
            // 057 が起動する変換ツール（stubs/freqA）は実行ファイルの隣に置かれる
            string tool = Path.Combine(Application.StartupPath, SysAna.EXE_CONVERSION_TOOL_NAME);
            // The third argument lets the copy overwrite a tool left behind by an earlier test.
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, SysAna.EXE_CONVERSION_TOOL_NAME), tool, true);
            // Created after the files above are in place, so the managers can find them when they
            // are created.
            ApplicationSettingsManager.Create();
            SS00004.ExternalResourceManager.Create();
            TestHost.SetApplicationVersion();
        }

        /// <summary>
        /// Reads a field by name from owner. Private fields declared on a base class are not
        /// returned by GetField on the derived type, so the loop climbs the BaseType chain until
        /// one type declares the name.
        /// </summary>
        private static T Field<T>(object owner, string name)
        {
            // The loop ends when t becomes null after System.Object.
            for (Type t = owner.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                // The first declaring type wins, so a field in a derived class hides a base field
                // with the same name. A wrong T fails here with an InvalidCastException.
                if (f != null) return (T)f.GetValue(owner);
            }
            // Reached only when no type in the chain has the field; it names the runtime type, not
            // the type that was searched last.
            throw new MissingFieldException(owner.GetType().Name, name);
        }

        /// <summary>
        /// Opens a system-analysis window the same way for every test: the project is attached
        /// first, then Init, then PrepareLoad, which must report success, then Show.
        /// </summary>
        private static void Open(FrmSS00101 frm, ProjectManager project)
        {
            frm.ProjectManager = project;
            frm.Init();
            // A false result stops the test here, before the window is shown.
            Assert.True(frm.PrepareLoad());
            frm.Show();
            // Processes the messages queued by Show so the window finishes loading before the test
            // reads its fields.
            Application.DoEvents();
        }

        /// <summary>
        /// 測定の画面をユーザの代わりに操作する: モード選択で標準測定、条件設定で加振トルク 20 % とレンジ 01 を入れてサーボオン・実行、
        /// ほかのメッセージ（結果を使うか）は OK。
        /// </summary>
        private static Timer OperateMeasurement(Form main, List<string> messages)
        {
            // These flags survive between ticks, so the conditions are filled in once and the
            // start button is clicked once, even though the condition dialog stays open across
            // many ticks.
            bool servoOn = false, started = false;
            // A WinForms Timer ticks on the UI thread, so it keeps firing while the test thread is
            // blocked inside a modal dialog's message loop.
            var timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                // ToArray takes a snapshot, because answering a dialog closes it and would change
                // OpenForms during the loop.
                foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                {
                    // The main window and hidden forms are never touched.
                    if (f == main || !f.Visible) continue;
                    if (f is FrmSelectMeasureMode select)
                    {
                        // Checks the standard-measurement mode button in the list the selection
                        // dialog builds.
                        var modes = Field<List<SS06300.UIParts.CtrlInfoMeasureMode>>(select, "modeInfos");
                        modes.First(m => m.MeasType == SysAna.MeasType.Normal).btnMeasureMode.Checked = true;
                        // BeginInvoke delays the Next click until this tick handler has returned,
                        // so the dialog it opens does not run its modal loop inside the handler.
                        select.BeginInvoke(new MethodInvoker(() => Field<Button>(select, "btnNext").PerformClick()));
                    }
                    else if (f is FrmNormal normal)
                    {
                        var servo = Field<RadioButton>(normal, "rdoServoOn");
                        var action = Field<Button>(normal, "btnAction");
                        // Waits for the servo radio button to become enabled before entering
                        // anything; until then the tick leaves the dialog alone.
                        if (!servoOn && servo.Enabled)
                        {
                            // Excitation torque 20 % and frequency range "01"; the dialog title is
                            // recorded so the test can check which condition screen appeared.
                            Field<SS00020.ExtDecimalHexaInput>(normal, "hexInputTorque").Value = 20;
                            Field<ComboBox>(normal, "cmbFreqRange").SelectedValue = "01";
                            messages.Add("Conditions: " + normal.Text);
                            servo.Checked = true;
                            servoOn = true;
                        }
                        else if (servoOn && !started && action.Enabled)
                        {
                            // Runs only after the servo step and once the action button is
                            // enabled; the flag is set before the click is queued, so a later tick
                            // cannot queue it twice.
                            started = true;
                            // The click is queued for the same reason as Next: the run it starts
                            // may open further modal forms.
                            normal.BeginInvoke(new MethodInvoker(action.PerformClick));
                        }
                    }
                    else if (f.Modal && !(f is FrmNmlRunMsg) && !(f is FrmNmlAnalyzing))
                    {
                        // A message box that keeps its text in a private msgbox_text field is
                        // recorded with that text; any other modal form is recorded with the text
                        // of its top-level controls.
                        var text = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                        // Each answered dialog is appended as "title: text", so a failed assertion
                        // can print what the program showed.
                        messages.Add(f.Text + ": " + (text != null ? text.GetValue(f) : string.Join(" ", f.Controls.Cast<Control>().Select(c => c.Text))));
                        // Setting DialogResult on a modal form closes it, as if OK had been
                        // pressed.
                        f.DialogResult = DialogResult.OK;
                    }
                }
            };
            // The caller disposes the returned timer with using, which stops the answers when the
            // test body ends.
            timer.Start();
            return timer;
        }

        [Fact]
        public void StandardMeasurementOnTheStandInGivesThePlantsResponseAndReopensFromItsFile()
        {
            // A unique temporary file name, so parallel or repeated runs do not share a file.
            string path = Path.Combine(Path.GetTempPath(), "sysana_" + Guid.NewGuid().ToString("N") + ".csv");
            using (var amp = new AmpStandIn.StandInAmplifier(0).Start())
            {
                var project = new ProjectManager();
                var axis = new AxisManager("1");
                // Network connection settings are filled in before Connect; the port is given as
                // text.
                axis.ConnectType = AxisManager.ConnectDeviceType.Network;
                axis.NetworkConnect = "127.0.0.1";
                axis.NetworkPort = amp.Port.ToString();
                axis.Connect();
                project.AxisInfo.Add(axis.AxisNo, axis);
                var messages = new List<string>();
                // The outer finally disconnects the axis and deletes the file even when window
                // setup throws.
                try
                {
                    // FunctionManager.Exec_SystemAnalysis と同じ作り方。閉じるときの保存確認などはタイマーが答える
                    var frm = new FrmSystemAnalysis();
                    // AMP mode makes the window read from the connected axis rather than from a
                    // file.
                    frm.OpenKBN = FrmSS00101.OPEN_KBN.AMP;
                    frm.Axis = axis;
                    FrmSystemAnalysis reopened = null;
                    // The timer runs for the whole try and finally, so save prompts raised by
                    // Close in the finally are answered too.
                    using (OperateMeasurement(frm, messages))
                    {
                        try
                        {
                            Open(frm, project);
                            // This click blocks until every measurement dialog has been answered
                            // and closed by the timer.
                            Field<ToolStripMenuItem>(frm, "dTopMenu_SysAnaMeasure").PerformClick();
                            var container = Field<ContainerSystemAnalysis>(frm, "container");
                            List<MeasureResultData> result = container.MeasureInfo.ResultData;
                            // The messages are joined into the failure text, so an empty result
                            // shows which dialogs appeared.
                            Assert.True(result != null && result.Count > 0, string.Join(" | ", messages));
                            // 条件設定の題名は測定の種類を言う（標準測定を電流ループと言わない）
                            Assert.Contains(messages, m => m.StartsWith("Conditions: Measurement conditions (Normal)"));
                            // スタンドインの機械は 100 (r/min)/% の一次遅れ（遮断 100 Hz）: 低域 40 dB、遮断で -3 dB・約 -45 度
                            MeasureResultData low = result.OrderBy(r => Math.Abs(r.Frequency - 10)).First();
                            // Picks the measured points closest to 10 Hz and 100 Hz, since the
                            // measured frequencies are not exactly those values.
                            MeasureResultData fc = result.OrderBy(r => Math.Abs(r.Frequency - 100)).First();
                            // Precision 0 rounds to a whole decibel: at 10 Hz the plant is
                            // 20·log10(100/√1.01) ≈ 39.96 dB, which rounds to 40.
                            Assert.Equal(40.0, low.OpenGain, 0);
                            // The expected gain is recomputed at the point's actual frequency, so
                            // a point slightly off 100 Hz is still held to ±0.5 dB.
                            Assert.InRange(fc.OpenGain - 20 * Math.Log10(100 / Math.Sqrt(1 + Math.Pow(fc.Frequency / 100, 2))), -0.5, 0.5);
                            // A first-order lag gives exactly -45° at its cutoff; the window
                            // allows for the point not sitting exactly on 100 Hz.
                            Assert.InRange(fc.OpenPhase, -52, -42);
                            Assert.Equal(result.Count, container.dGraph.DataCount);     // グラフに表示されている
                            // 制御ループパラメータの 6 欄はそれぞれ別のパラメータ（180/040-045）
                            var loop = frm.Controls.Find("ctrlNml", true).Single().Controls.OfType<SS06300.UIParts.CtrlParameterDisp>().Select(c => c.Title).ToArray();
                            // Six titles that are all different mean no parameter is shown in two
                            // boxes.
                            Assert.Equal(6, loop.Distinct().Count());

                            // 上書き保存して、ファイルから開き直す（FunctionManager がファイルを開く経路）
                            File.WriteAllText(path, "");
                            // An empty file is created first so FilePath names an existing file
                            // when the overwrite save runs.
                            frm.FilePath = path;
                            // The save writes the measurement that is open now, into FilePath.
                            Field<ToolStripMenuItem>(frm, "dTopMenu_FileSave").PerformClick();
                            frm.Close();
                            // A fresh window in FILE mode loads only from FilePath, so the values
                            // checked next come from the saved file.
                            reopened = new FrmSystemAnalysis();
                            // FILE mode is set before Open, because PrepareLoad and Init depend on
                            // it.
                            reopened.OpenKBN = FrmSS00101.OPEN_KBN.FILE;
                            reopened.FilePath = path;
                            Open(reopened, project);
                            var again = Field<ContainerSystemAnalysis>(reopened, "container").MeasureInfo.ResultData;
                            // Same point count, and the point at the same index keeps its gain and
                            // phase to three decimals, so the save keeps both the order and the
                            // precision of the points.
                            Assert.Equal(result.Count, again.Count);
                            // result.IndexOf(fc) gives the cutoff point's position in the original
                            // list, and the same position is read from the reloaded list.
                            Assert.Equal(fc.OpenGain, again[result.IndexOf(fc)].OpenGain, 3);
                            Assert.Equal(fc.OpenPhase, again[result.IndexOf(fc)].OpenPhase, 3);
                        }
                        finally
                        {
                            // Either window may already be disposed after an earlier Close; the
                            // checks keep Close from running on a disposed form.
                            if (!frm.IsDisposed) frm.Close();
                            if (reopened != null && !reopened.IsDisposed) reopened.Close();
                        }
                    }
                }
                finally
                {
                    axis.DisConnect();
                    File.Delete(path);
                }
            }
        }

        /// <summary>
        /// 拡張測定の画面をユーザの代わりに操作する: モード選択で type、条件設定で周波数範囲 lower-upper Hz を入れ、周波数分解能は
        /// 画面に見えている選択欄で 10 点/decade を選び、ほかの条件はアンプの値のままサーボオン・実行、測定画面は終われば
        /// 「完了」で閉じる。ほかのメッセージは OK。選択欄が窓の中に見えたか、終わったときの状態表示とモニタの値を messages に残す。
        /// </summary>
        private static Timer OperateExtension(Form main, SysAna.MeasType type, decimal lower, decimal upper, List<string> messages)
        {
            // refused records that a message box was answered after the start click; the condition
            // dialog is then closed on a later tick instead of waiting for a run that will not
            // come.
            bool servoOn = false, started = false, refused = false;
            var timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                {
                    // Same screening as in OperateMeasurement: the main window and hidden forms
                    // are skipped.
                    if (f == main || !f.Visible) continue;
                    if (f is FrmSelectMeasureMode select)
                    {
                        var modes = Field<List<SS06300.UIParts.CtrlInfoMeasureMode>>(select, "modeInfos");
                        // PerformClick selects the requested mode button before Next is queued.
                        modes.First(m => m.MeasType == type).btnMeasureMode.PerformClick();
                        select.BeginInvoke(new MethodInvoker(() => Field<Button>(select, "btnNext").PerformClick()));
                    }
                    else if (f is SS06300.ConditionSetting.FrmExtensions condition)
                    {
                        var servo = Field<RadioButton>(condition, "rdoServoOn");
                        var action = Field<Button>(condition, "btnAction");
                        // Runs once, when the servo radio button first becomes enabled.
                        if (!servoOn && servo.Enabled)
                        {
                            // The upper limit is written before the lower one.
                            var range = Field<CtrlFreqRangeEdit>(condition, "ctrlEditFreqRange");
                            range.ValueU = upper;
                            range.ValueL = lower;
                            // The resolution combo box sits three levels down: parameter edit
                            // control, then its table editor, then the drop-down.
                            var resolution = Field<ComboBox>(Field<SS00100.Control.TableParameterEdit>(Field<CtrlParameterEdit>(condition, "ctrlEditDeltaLog"), "tblEdit"), "dItemSelect");
                            // Records True only when the combo box is visible and its screen
                            // rectangle lies wholly inside the dialog's client area, which checks
                            // that it is not clipped off the window.
                            messages.Add("resolution shown: " + (resolution.Visible && condition.RectangleToScreen(condition.ClientRectangle).Contains(resolution.RectangleToScreen(resolution.ClientRectangle))));
                            // Index 0 is the 10 points/decade entry that the 7-point count in the
                            // test relies on.
                            resolution.SelectedIndex = 0;
                            messages.Add("Conditions: " + condition.Text);
                            servo.Checked = true;
                            servoOn = true;
                        }
                        else if (servoOn && !started && action.Enabled)
                        {
                            // Marks the start as done before the click is queued, for the same
                            // single-start reason as in the standard operator.
                            started = true;
                            condition.BeginInvoke(new MethodInvoker(action.PerformClick));
                        }
                        else if (refused)
                        {
                            condition.Close();     // 実行を断られた
                        }
                    }
                    else if (f is SS06300.Running.FrmExtensions running)
                    {
                        // Waits until the run has stopped and has produced at least one point, so
                        // a form that is still measuring is left alone.
                        if (!running.IsRunning && running.Measureinfo.ResultData.Count > 0)
                        {
                            // The status text and the first monitor value are recorded before the
                            // form closes, because they are gone afterwards.
                            messages.Add("status: " + Field<ToolStripStatusLabel>(running, "stateLabel").Text);
                            messages.Add("position: " + Field<SS06300.UIParts.CtrlParameterDisp>(Field<CtrlExtMonitor>(running, "ctrlMonitor"), "ctrlMonitorData1").Value);
                            // On a finished run the action button completes and closes the
                            // measurement screen; the click is queued so it runs after this tick.
                            running.BeginInvoke(new MethodInvoker(Field<Button>(running, "btnAction").PerformClick));
                        }
                    }
                    else if (f.Modal)
                    {
                        // The same message recording as in OperateMeasurement.
                        var text = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                        messages.Add(f.Text + ": " + (text != null ? text.GetValue(f) : string.Join(" ", f.Controls.Cast<Control>().Select(c => c.Text))));
                        f.DialogResult = DialogResult.OK;
                        // After the start click any message box counts as a refusal; before it,
                        // refused stays false.
                        refused = started;
                    }
                }
            };
            timer.Start();
            return timer;
        }

        /// <summary>
        /// 拡張測定（A6 型33-35）: 周波数範囲の各点をスタンドインで測り、変換ツールで開ループ G と閉ループ T = G/(1+G) にする。
        /// スタンドインの機械は P = 100/(1+jf/100)、閉ループ測定はその速度ループ P/(1+P)、電流ループは 1/(1+jf/1000)。
        /// </summary>
        [Theory]
        [InlineData(SysAna.MeasType.ExtOpen, 50, 200, 100.0, 0.0)]
        [InlineData(SysAna.MeasType.ExtClose, 50, 200, 100.0, 0.0)]
        [InlineData(SysAna.MeasType.CurrentLoop, 50, 200, 0.0, 1000.0)]
        public void ExtendedMeasurementOnTheStandInGivesTheLoopsResponse(SysAna.MeasType type, int lower, int upper, double plantGain, double currentLoopFc)
        {
            // The current operation level is saved so the finally block can put it back for later
            // tests.
            var settings = ApplicationSettingsManager.Instance;
            var level = settings.OperationLevel;
            // For the current-loop case the level is raised to the first maintenance level, or the
            // mode would not be offered.
            if (type == SysAna.MeasType.CurrentLoop)
            {
                // 電流ループ特性はメンテナンスのレベルでだけ選べる
                settings.OperationLevel = settings.OperationLevelList.GetAllOperationLevel().First(l => l.Maintenance);
            }
            using (var amp = new AmpStandIn.StandInAmplifier(0).Start())
            {
                var project = new ProjectManager();
                // TestHost.Connect replaces the manual network setup done in the first test.
                var axis = TestHost.Connect(amp);
                project.AxisInfo.Add(axis.AxisNo, axis);
                var messages = new List<string>();
                var frm = new FrmSystemAnalysis();
                frm.OpenKBN = FrmSS00101.OPEN_KBN.AMP;
                frm.Axis = axis;
                // The timer covers the whole try and finally, including the save prompt that Close
                // raises.
                using (OperateExtension(frm, type, lower, upper, messages))
                {
                    try
                    {
                        Open(frm, project);
                        Field<ToolStripMenuItem>(frm, "dTopMenu_SysAnaMeasure").PerformClick();
                        var container = Field<ContainerSystemAnalysis>(frm, "container");
                        // The measurement type stored after the run must be the mode that was
                        // clicked.
                        Assert.True(type == container.MeasureInfo.MeasType, string.Join(" | ", messages));
                        // The expected title text for each mode: ExtOpen is open loop, ExtClose
                        // closed loop, and anything else (here CurrentLoop) current loop.
                        string mode = type == SysAna.MeasType.ExtOpen ? "Open loop" : type == SysAna.MeasType.ExtClose ? "Closed loop" : "Current loop";
                        Assert.Contains(messages, m => m.StartsWith("Conditions: Measurement conditions (" + mode + ")"));
                        // 条件はアンプの値のまま始められ、周波数分解能の選択欄は窓の中に見え、測定画面は完了を示し、モニタはアンプの位置を読んだ
                        Assert.Contains("resolution shown: True", messages);
                        // The exact English status text the running form shows after a normal
                        // finish.
                        Assert.Contains("status: Completed normally.", messages);
                        Assert.Contains("position: 0", messages);
                        List<MeasureResultData> result = container.MeasureInfo.ResultData;
                        // 10 点/decade: 50-200 Hz は 10^(27/10)/10 = 50.1 Hz から 10^(33/10)/10 = 199.5 Hz の 7 点
                        Assert.True(result.Count == 7, result.Count + " | " + string.Join(" | ", messages));
                        // 10^(1/10) ≈ 1.259, so with 10 points per decade the first point must
                        // fall within one step above the lower limit: between 50 and 63 Hz here.
                        Assert.InRange(result.First().Frequency, lower, lower * 1.26);
                        Assert.Equal(result.Count, container.dGraph.DataCount);
                        foreach (MeasureResultData r in result)
                        {
                            // Each point is checked at its own measured frequency against the
                            // analytic response.
                            double f = r.Frequency;
                            // スタンドインの出力は 0.001 刻み。閉ループ測定の G = T/(1-T) は T ≒ 1 でその誤差を広げる
                            if (currentLoopFc == 0)
                            {
                                // 開ループ測定も閉ループ測定も、開ループは機械そのもの
                                Assert.Equal(20 * Math.Log10(plantGain / Math.Sqrt(1 + Math.Pow(f / 100, 2))), r.OpenGain, 0.05);
                                // With currentLoopFc 0 the plant path is checked: a gain of
                                // plantGain over √(1+(f/100)²) and a phase of -atan(f/100). At 100
                                // Hz that is about 36.99 dB and -45°.
                                Assert.Equal(-Math.Atan(f / 100) * 180 / Math.PI, r.OpenPhase, 0.05);
                            }
                            else
                            {
                                // For the current loop the closed-loop response 1/(1+jf/1000) is
                                // checked instead; at 50 Hz that is -10·log10(1.0025) ≈ -0.011 dB
                                // and about -2.9°.
                                Assert.Equal(-10 * Math.Log10(1 + Math.Pow(f / currentLoopFc, 2)), r.CloseGain, 0.05);
                                Assert.Equal(-Math.Atan(f / currentLoopFc) * 180 / Math.PI, r.ClosePhase, 0.05);
                            }
                        }
                        // The loop-monitor edit runs only in the current-loop case, because the
                        // operation level was raised to maintenance only there.
                        if (type == SysAna.MeasType.CurrentLoop)
                        {
                            // ループモニタの編集（メンテナンス）: 行をアドレス指定にし、6 桁のアドレス（スタンドインの速度 F104）を 4 バイト符号ありで監視する
                            var ext = Field<Control>(Field<TabSysAna>(frm, "dInfoTabSysAna").dMonitorLoop, "ctrlExt");
                            // The first row of the extended value panel is the one edited.
                            var row = (SS06300.LoopMonitor.CtrlViewExtValue)Field<Panel>(ext, "pnlValue").Controls[0];
                            // The outer Edit button puts the panel into edit mode; it is pressed
                            // again below to leave it and apply the row.
                            Field<Button>(ext, "btnEdit").PerformClick();
                            // The row's own Edit button switches the row to address input.
                            Field<Button>(row, "btnEdit").PerformClick();
                            var address = Field<TextBox>(row, "ctrlAddress");
                            address.Text = "00F104";
                            // Six characters must fit the text box's MaxLength, or the address
                            // could have been cut when typed by hand.
                            Assert.True(address.Text.Length <= address.MaxLength, "typed address cut at " + address.MaxLength);
                            Field<ComboBox>(row, "ctrlDataTypeSelector").SelectedValue = "06";
                            // The second press on the panel's Edit button ends editing, which is
                            // when the row takes the address and data type.
                            Field<Button>(ext, "btnEdit").PerformClick();
                            // The row must now be in address mode with the address parsed from
                            // hexadecimal text.
                            Assert.True(row.ParamInfo.IsAddressInput && row.ParamInfo.Address == 0xF104, string.Join(" | ", messages));
                            Assert.Equal("0x00F104", Field<Label>(row, "lblSymbol").Text);
                            Assert.Equal("00000000", row.ParamInfo.ReadValue);   // 止まっている速度の 4 バイト
                        }
                        // Saving to a fresh temporary file covers the save path for extended
                        // results; the file is deleted right after.
                        frm.FilePath = Path.Combine(Path.GetTempPath(), "sysana_" + Guid.NewGuid().ToString("N") + ".csv");
                        File.WriteAllText(frm.FilePath, "");
                        Field<ToolStripMenuItem>(frm, "dTopMenu_FileSave").PerformClick();
                        File.Delete(frm.FilePath);
                    }
                    finally
                    {
                        // 閉じるときの保存確認もタイマーが答える
                        if (!frm.IsDisposed) frm.Close();
                        // Disconnect and the level restore run even after a failed assertion, so
                        // later tests start from the saved level.
                        axis.DisConnect();
                        settings.OperationLevel = level;
                    }
                }
            }
        }

        /// <summary>
        /// 拡張測定の条件の [ファイル]-[条件を開く]: 開ループ測定（周波数範囲 50-200 Hz）を保存し、条件設定をもう一度開いて範囲を
        /// 10-5000 Hz に変えてから、その保存ファイルをファイル選択画面で開くと範囲が 50-200 Hz に戻る。標準測定のファイルは測定
        /// タイプが違うので W301 で断られ、条件はそのまま。両種別とも拡張子は csv。周波数範囲の欄（下限と上限）の名前は「Frequency range」。
        /// </summary>
        [Fact]
        public void ExtendedConditionsOpenFromASavedMeasurementAndAnotherTypeIsRefused()
        {
            // other is a standard-measurement file written directly, used as a file of the wrong
            // type; saved is first filled by a real extended measurement.
            string saved = Path.Combine(Path.GetTempPath(), "sysana_" + Guid.NewGuid().ToString("N") + ".csv"), other = SaveFirstOrder(100, "00960001");
            string path = null;
            using (var amp = new AmpStandIn.StandInAmplifier(0).Start())
            {
                var project = new ProjectManager();
                var axis = TestHost.Connect(amp);
                project.AxisInfo.Add(axis.AxisNo, axis);
                var messages = new List<string>();
                var frm = new FrmSystemAnalysis();
                frm.OpenKBN = FrmSS00101.OPEN_KBN.AMP;
                frm.Axis = axis;
                try
                {
                    // First phase: an open-loop 50–200 Hz measurement that is then saved to saved.
                    // This timer is disposed before the second phase starts.
                    using (OperateExtension(frm, SysAna.MeasType.ExtOpen, 50, 200, messages))
                    {
                        Open(frm, project);
                        Field<ToolStripMenuItem>(frm, "dTopMenu_SysAnaMeasure").PerformClick();
                        // An empty file is created before the overwrite save, as in the first
                        // test.
                        File.WriteAllText(saved, "");
                        frm.FilePath = saved;
                        Field<ToolStripMenuItem>(frm, "dTopMenu_FileSave").PerformClick();
                    }
                    // Only the second phase's messages are compared at the end.
                    messages.Clear();
                    // Shared with the tick handler, so the file-opening sequence runs only once
                    // even if the condition dialog stays open over many ticks.
                    bool opened = false;
                    using (var timer = new Timer { Interval = 200 })
                    {
                        // モード選択は開ループ、条件設定では範囲を変えてからファイルを 2 つ開いて閉じる。ファイル選択画面にはファイル名を
                        // 入れて開くを押し、メッセージは OK で閉じる
                        timer.Tick += (s, e) =>
                        {
                            // The same snapshot of open forms as in the operator helpers.
                            foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                            {
                                if (f == frm || !f.Visible) continue;
                                if (f is FrmSelectMeasureMode select)
                                {
                                    Field<List<SS06300.UIParts.CtrlInfoMeasureMode>>(select, "modeInfos").First(m => m.MeasType == SysAna.MeasType.ExtOpen).btnMeasureMode.PerformClick();
                                    select.BeginInvoke(new MethodInvoker(() => Field<Button>(select, "btnNext").PerformClick()));
                                }
                                else if (f is SS06300.ConditionSetting.FrmExtensions condition)
                                {
                                    // The dialog is ignored until its servo button is enabled,
                                    // which shows its parameters are loaded, and ignored again
                                    // after the sequence has been queued.
                                    if (opened || !Field<RadioButton>(condition, "rdoServoOn").Enabled) continue;
                                    opened = true;
                                    // The whole sequence runs later through BeginInvoke, because
                                    // each Open menu click shows a modal file dialog that this
                                    // same timer must answer on later ticks.
                                    condition.BeginInvoke(new MethodInvoker(() =>
                                    {
                                        var range = Field<CtrlFreqRangeEdit>(condition, "ctrlEditFreqRange");
                                        // The field's caption is recorded first, to check the name
                                        // shown for the lower and upper limits.
                                        messages.Add("caption: " + range.ParameterName);
                                        // The range is moved to 10–5000 Hz so that reading saved
                                        // visibly puts it back to 50–200.
                                        range.ValueU = 5000;
                                        range.ValueL = 10;
                                        try
                                        {
                                            // path is set before each click, and the file-dialog
                                            // branch below types it in; the extended file comes
                                            // first, then the standard one.
                                            foreach (string p in new[] { saved, other })
                                            {
                                                path = p;
                                                // After each open the range is recorded; the refused
                                                // standard file must leave 50–200 in place.
                                                Field<ToolStripMenuItem>(condition, "mnuItemOpen").PerformClick();
                                                messages.Add("range: " + range.ValueL + "-" + range.ValueU);
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            // An exception text goes into messages, so a throw
                                            // shows up in the final comparison instead of being
                                            // lost.
                                            messages.Add(ex.Message);
                                        }
                                        // Closing the condition dialog lets the measure-menu click
                                        // below return.
                                        condition.Close();
                                    }));
                                }
                                else if (f.Modal)
                                {
                                    // Collects the modal form's controls and their direct
                                    // children; the file name box and Open button are looked for
                                    // only at those two levels.
                                    var all = f.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(c.Controls.Cast<Control>())).ToList();
                                    // The file name box is a plain ComboBox (not a subclass) with
                                    // the editable DropDown style.
                                    var name = all.OfType<ComboBox>().FirstOrDefault(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown);
                                    // The & mnemonic marker is removed before comparing the button
                                    // text with "Open".
                                    var open = all.OfType<Button>().FirstOrDefault(b => b.Text.Replace("&", "") == "Open");
                                    if (name != null && open != null)
                                    {
                                        name.Text = path;
                                        open.PerformClick();
                                        // continue skips the OK answer below, so the file dialog
                                        // is not also closed with OK.
                                        continue;
                                    }
                                    var text = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                                    // Message boxes record only their text here, without the
                                    // title, to match the expected list exactly.
                                    messages.Add(text != null ? (string)text.GetValue(f) : f.Text);
                                    f.DialogResult = DialogResult.OK;
                                }
                            }
                        };
                        timer.Start();
                        // Second phase: reopening the measurement starts the selection and
                        // condition dialogs that the timer drives; the call returns when they are
                        // closed.
                        Field<ToolStripMenuItem>(frm, "dTopMenu_SysAnaMeasure").PerformClick();
                        // Closing here lets the timer, still running inside this using, answer any
                        // save prompt.
                        frm.Close();
                    }
                    // The exact sequence: the caption, the range restored from saved, the refusal
                    // for the other type, and the range left unchanged.
                    Assert.Equal(new[] { "caption: Frequency range", "range: 50-200", "The file has a different measurement type.", "range: 50-200" }, messages);
                }
                finally
                {
                    if (!frm.IsDisposed) frm.Close();
                    axis.DisConnect();
                    File.Delete(saved);
                    File.Delete(other);
                }
            }
        }

        /// <summary>
        /// ノッチフィルタタブ: 「周波数を入力」を選び、ノッチフィルタ 1 の行に 800 Hz を入れて書き込みを押すと、スタンドインの
        /// パラメータが 800 Hz になり、行の現在値にも出る
        /// </summary>
        [Fact]
        public void NotchFilterTabWritesTheEnteredFrequencyToTheAmplifier()
        {
            // No timer is used here, so nothing in this test may open a modal dialog.
            using (var amp = new AmpStandIn.StandInAmplifier(0).Start())
            {
                var project = new ProjectManager();
                var axis = TestHost.Connect(amp);
                project.AxisInfo.Add(axis.AxisNo, axis);
                var frm = new FrmSystemAnalysis();
                frm.OpenKBN = FrmSS00101.OPEN_KBN.AMP;
                frm.Axis = axis;
                try
                {
                    Open(frm, project);
                    // The notch filter tab is selected before its controls are used.
                    Field<TabControl>(frm, "dInfoPaneTabHost").SelectedTab = Field<TabPage>(frm, "dInfoPaneNotchFilterTab");
                    // Chooses the option to enter the frequency directly.
                    Field<RadioButton>(Field<TabNotchFilter>(frm, "dInfoTabNotchFilter"), "dNotchFilterSrcSelSpecify").Checked = true;
                    var container = Field<ContainerSystemAnalysis>(frm, "container");
                    // The first notch filter entry is notch filter 1.
                    InfoNotchFilter filter = container.InfosNotchFilterParam.First();
                    // The input value is set on the filter's control, and the Set button inside
                    // its frequency sub-control writes it.
                    filter.Control.InputValueFreq = 800;
                    Field<Button>(Field<CtrlFilterSettingParameter>(filter.Control, "ctlFreq"), "btnSet").PerformClick();
                    Assert.Equal(800m, AxisUtils.ReadParameterValue(container.AxisNo, filter.ParamInfoFreq.AddrRow));
                    Assert.Equal(800m, filter.Control.CurrentValueFreq);
                }
                finally
                {
                    if (!frm.IsDisposed) frm.Close();
                    axis.DisConnect();
                }
            }
        }

        /// <summary>一次遅れ 1/(1+s/wc) の周波数応答を結果に持つ標準測定（測定点は 4 点）</summary>
        private static MeasureInfo FirstOrderMeasurement(double fc)
        {
            // Builds a standard-measurement record by hand with the fields the file format
            // carries. Its result holds three points (10, 100 and 1000 Hz), while its raw buffer
            // holds four samples.
            var minfo = new MeasureInfo();
            minfo.MeasType = SysAna.MeasType.Normal;
            minfo.SamplingCycle = 0.0625;
            minfo.Torque = 10;
            minfo.Frequency = "0003";
            // One control-loop parameter entry is added for each of the numbers 1 to 6.
            for (int i = 0; i < 6; i++)
            {
                minfo.OpeLoopParameter.Add(new InfoCtrlLoopParam(i + 1));   // 標準測定の制御ループパラメータは 6 個
            }
            // One raw buffer with trigger 0 and four samples in each of its two channels.
            var md = new MeasureNormalData();
            md.Trigger = 0;
            for (int i = 0; i < 4; i++)
            {
                // Channel 1 gets the eight-digit hex texts 00000000, 00000010, 00000020 and
                // 00000030 (i·16 in four hex digits after "0000"); channel 2 gets four all-zero
                // texts.
                md.MeasureData1.Add("0000" + (i * 16).ToString("X4"));
                md.MeasureData2.Add("00000000");
            }
            minfo.MeasureNormalData.Add(md);
            // The buffering point count matches the four samples added above.
            minfo.NormalBufferingPoint = 4;
            var result = new List<MeasureResultData>();
            // The middle entry, 100 Hz, is the point that later tests read at index 1.
            foreach (double f in new[] { 10.0, 100.0, 1000.0 })
            {
                double r = f / fc;
                // The gain uses -10·log10(1+r²), which equals 20·log10(1/√(1+r²)). At f = fc that
                // gives -3.0103 dB and -45°; with fc 1000 at 100 Hz it gives -0.0432 dB.
                result.Add(new MeasureResultData(f, -10 * Math.Log10(1 + r * r), -Math.Atan(r) * 180 / Math.PI));
            }
            minfo.ResultData = result;
            return minfo;
        }

        /// <summary>遮断 fc の一次遅れを測った解析ファイルを、FrmSystemAnalysis の保存（SaveDataFile）と同じ FileManager で書く</summary>
        private static string SaveFirstOrder(double fc, string ampId, List<MeasureResultData> result = null)
        {
            // A unique temporary name for each saved file.
            string path = Path.Combine(Path.GetTempPath(), "sysana_" + Guid.NewGuid().ToString("N") + ".csv");
            // 画面が軸から FileManager に入れる項目（FrmSystemAnalysis の AMP 起動時と同じ）
            var fm = new FileManager();
            fm.AxisNo = "01";
            fm.AxisName = "Axis1";
            fm.AmpID = ampId;
            fm.AmpType = "STANDIN-AMP";
            fm.MotorType = "STANDIN-MOTOR";
            fm.SetupVersion = "1.0.0";
            fm.DatabaseVersion = "001.000";
            fm.SoftVersion = "0100";
            fm.ModuleVersion = "0100";
            fm.VariableDecimal1Unit = "";
            fm.VariableDecimal2Unit = "";
            fm.WindowWidth = 1024;     // 開いた画面はこの大きさになる
            fm.WindowHeight = 768;
            // The built measurement is attached first and may then have its result swapped.
            fm.MeasInfo = FirstOrderMeasurement(fc);
            // When a response is passed in, only the result points are replaced; the raw buffer
            // and the other fields stay as built.
            if (result != null) fm.MeasInfo.ResultData = result;     // 一次遅れの代わりに与えた応答
            fm.Date = DateTime.Now.ToString();
            fm.MeasureDate = DateTime.Now;
            fm.MeasureComment = "first order";
            fm.MeasureCtrlNo = "1";
            // The second argument to Save is passed as 0 here, as stated for the window's save.
            fm.Save(path, 0);
            return path;
        }

        /// <summary>
        /// Writes a first-order analysis with FileManager and reads it back with a new FileManager,
        /// checking the amplifier ID, the type, the result points and the raw buffer size.
        /// </summary>
        [Fact]
        public void SavedAnalysisReadsBackWithItsGainPhaseAndMeasureData()
        {
            // FrmSystemAnalysis の保存（SaveDataFile）と読み込み（LoadFileWindowShown）が使う FileManager で往復する
            string path = SaveFirstOrder(100, "00960001");
            try
            {
                var reread = new FileManager();
                // ReadFileInfo fills AmpID, MeasInfo and the other fields from the file.
                reread.ReadFileInfo(path);
                Assert.Equal("00960001", reread.AmpID);
                Assert.Equal(SysAna.MeasType.Normal, reread.MeasInfo.MeasType);
                var rows = reread.MeasInfo.ResultData;
                Assert.Equal(3, rows.Count);
                // Index 1 is the 100 Hz point, equal to fc, so the expected gain and phase are the
                // cutoff values.
                Assert.Equal(100.0, rows[1].Frequency, 6);
                Assert.Equal(-3.0103, rows[1].OpenGain, 3);     // 遮断周波数で -3 dB
                Assert.Equal(-45.0, rows[1].OpenPhase, 3);
                // The four raw samples come back as DataCount 4 in the single buffer.
                Assert.Equal(4, reread.MeasInfo.MeasureNormalData[0].DataCount);
            }
            finally
            {
                File.Delete(path);
            }
        }

        /// <summary>
        /// 機械共振検出: 10-1000 Hz の 160 点で、±0.4 dB のさざ波の上に約 100 Hz の反共振（-12 dB）と約 215 Hz の共振（+12 dB）が
        /// ある解析ファイルを開くと、検出される共振は後者の組だけ（ゲイン差 2 dB 以下のさざ波の組は摂動とみなして捨てる）
        /// </summary>
        [Fact]
        public void OpenedAnalysisDetectsTheResonancePairButNotTheRipple()
        {
            // 160 points spaced evenly in log frequency from 10 to 1000 Hz: f = 10·10^(2i/159).
            var result = new List<MeasureResultData>();
            for (int i = 0; i < 160; i++)
            {
                // Three parts: a sine ripple of ±0.4 dB with a 40-point period, a -12 dB Gaussian
                // dip centred on point 80, and a +12 dB Gaussian peak centred on point 105, each
                // about five points wide. The ripple swings only 0.8 dB from peak to trough.
                double gain = 0.4 * Math.Sin(2 * Math.PI * i / 40) - 12 * Math.Exp(-Math.Pow((i - 80) / 5.0, 2)) + 12 * Math.Exp(-Math.Pow((i - 105) / 5.0, 2));
                // Point 80 sits at about 10·10^1.006 ≈ 101 Hz and point 105 at about 10·10^1.321 ≈
                // 209 Hz, which the range checks below allow for; the same gain is passed twice
                // and both phases are 0.
                result.Add(new MeasureResultData(10 * Math.Pow(10, 2.0 * i / 159), gain, 0, gain, 0, null));
            }
            // The file keeps the header fields from SaveFirstOrder but carries this synthetic
            // response.
            string path = SaveFirstOrder(100, "00960001", result);
            var messages = new List<string>();
            var frm = new FrmSystemAnalysis();
            frm.OpenKBN = FrmSS00101.OPEN_KBN.FILE;
            frm.FilePath = path;
            // Messages shown while the file loads or the window closes are recorded and answered
            // with OK.
            var timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                // Only modal forms are handled; there is no file dialog to fill in here.
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToArray())
                {
                    var text = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                    messages.Add(text != null ? (string)text.GetValue(f) : f.Text);
                    f.DialogResult = DialogResult.OK;
                }
            };
            timer.Start();
            try
            {
                // A new ProjectManager with no axis is enough in FILE mode.
                Open(frm, new ProjectManager());
                DetectResonance detected = Field<ContainerSystemAnalysis>(frm, "container").DetectedResonance;
                // Only one pair may be found; the ripple pairs must be left out.
                Assert.True(detected.Count == 1, detected.Count + " | " + string.Join(" | ", messages));
                // The dip near 101 Hz is the antiresonance.
                Assert.InRange(detected.Value(0).AntiresonanceFreq, 95, 105);
                // The peak near 209 Hz is the resonance.
                Assert.InRange(detected.Value(0).ResonanceFreq, 200, 225);
            }
            finally
            {
                if (!frm.IsDisposed) frm.Close();     // 閉じるときの保存確認もタイマーが答える
                timer.Dispose();
                File.Delete(path);
            }
        }

        /// <summary>
        /// 比較: 開いた解析ファイルに、比較タブの追加ボタンとファイル選択画面で別のファイルを重ねる。新しいファイルが 1 番、
        /// 元のファイルが 2 番になり、グラフに両方が載る。別のアンプのファイルは警告（W300）で断られ、何も増えない。
        /// </summary>
        [Fact]
        public void ComparedFileIsAddedToTheGraphAndAnotherAmpsFileIsRefused()
        {
            // first and second share an amplifier ID and differ in cutoff (100 and 1000 Hz); other
            // has a different ID so it will be refused.
            string first = SaveFirstOrder(100, "00960001"), second = SaveFirstOrder(1000, "00960001"), other = SaveFirstOrder(10, "00970001");
            string path = null;
            var messages = new List<string>();
            var frm = new FrmSystemAnalysis();
            frm.OpenKBN = FrmSS00101.OPEN_KBN.FILE;
            frm.FilePath = first;
            // A 100 ms interval; one tick answers both the file dialog and any message box that
            // follows it.
            using (var timer = new Timer { Interval = 100 })
            {
                // ファイル選択画面（Mono の FileDialog の画面）にはファイル名を入れて開くを押し、メッセージは OK で閉じる
                timer.Tick += (s, e) =>
                {
                    // Each modal form is either the file dialog, found by its name box and Open
                    // button, or a message box.
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToArray())
                    {
                        var all = f.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(c.Controls.Cast<Control>())).ToList();
                        var name = all.OfType<ComboBox>().FirstOrDefault(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown);
                        var open = all.OfType<Button>().FirstOrDefault(b => b.Text.Replace("&", "") == "Open");
                        // The file dialog gets the current path and Open; anything else is
                        // recorded and answered OK.
                        if (name != null && open != null)
                        {
                            name.Text = path;
                            open.PerformClick();
                        }
                        else
                        {
                            var text = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                            messages.Add(text != null ? (string)text.GetValue(f) : f.Text);
                            f.DialogResult = DialogResult.OK;
                        }
                    }
                };
                timer.Start();
                try
                {
                    // The window opens first and is then compared with the other files.
                    Open(frm, new ProjectManager());
                    var tab = Field<TabCompareFile>(frm, "dInfoTabCompareFile");
                    Field<TabControl>(frm, "dInfoPaneTabHost").SelectedTab = Field<TabPage>(frm, "dInfoPaneCompareFileTab");
                    // path is set before each Add click so the tick that answers the file dialog
                    // types the right file.
                    foreach (string p in new[] { second, other })
                    {
                        path = p;
                        Field<Button>(tab, "dAddButton").PerformClick();
                    }
                    // Curves are read from the graph to check what is drawn, not only the table.
                    var curves = Field<ContainerSystemAnalysis>(frm, "container").dGraph.GetGraphDatas();
                    // Two rows: the original file and the one accepted addition.
                    Assert.True(Field<DSSysanaInfo.TBL_CompareInfoDataTable>(tab, "compareInfoTable").Rows.Count == 2, string.Join(" | ", messages));
                    // Only keys from 1 upward are compared; they must be exactly 1 and 2.
                    Assert.Equal(new[] { 1, 2 }, curves.Keys.Where(k => k >= 1).OrderBy(k => k).ToArray());
                    // 遮断 1000 Hz の新しいファイルは 100 Hz で -0.04 dB、元のファイル（遮断 100 Hz）は -3 dB
                    Assert.Equal(-0.0432, curves[1].Datas[1].OpenGain, 3);
                    Assert.Equal(-3.0103, curves[2].Datas[1].OpenGain, 3);
                    // Exactly one message was shown, and it is the refusal of the other
                    // amplifier's file.
                    Assert.Contains("different servo amplifier", Assert.Single(messages));
                }
                finally
                {
                    if (!frm.IsDisposed) frm.Close();
                    foreach (string p in new[] { first, second, other }) File.Delete(p);
                }
            }
        }

        /// <summary>
        /// 印刷: 開いた解析ファイルを、画面のツールバーの [印刷] で既定のプリンタ（.ci/run が用意する CUPS の PDF プリンタ）へ 1 ページ印刷し、
        /// [ファイル]-[印刷プレビュー] で印刷用の画像（1030x748）をプレビューに出す。エラーのメッセージは出ない
        /// </summary>
        [Fact]
        public void PrintsAndPreviewsAnOpenedAnalysis()
        {
            // A first-order file gives the window an analysis to print.
            string path = SaveFirstOrder(100, "00960001");
            var shown = new List<string>();
            var images = new List<System.Drawing.Size>();
            // The print image is a private static field of SysAnPrintManager, so it is read by
            // reflection with a null target.
            FieldInfo page = typeof(SysAnPrintManager).GetField("memoryImage1", BindingFlags.Static | BindingFlags.NonPublic);
            // Counts completed print jobs by running lpstat -W completed -o, which lists one
            // completed job per line; empty lines are dropped before counting.
            Func<int> completedJobs = () =>
            {
                var lpstat = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("lpstat", "-W completed -o")
                    { UseShellExecute = false, RedirectStandardOutput = true });
                string output = lpstat.StandardOutput.ReadToEnd();
                lpstat.WaitForExit();
                return output.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries).Length;
            };
            // The count before printing is the baseline; the test expects exactly one more
            // afterwards.
            int jobs = completedJobs();
            var frm = new FrmSystemAnalysis();
            frm.OpenKBN = FrmSS00101.OPEN_KBN.FILE;
            frm.FilePath = path;
            using (var timer = new Timer { Interval = 300 })
            {
                // プレビューはそのとき出来ている印刷画像を控えて閉じる。ほかの画面（メッセージ）も控えて閉じる
                timer.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToArray())
                    {
                        // While the preview is open, the size of the current print image is
                        // recorded before the dialog is closed.
                        if (f is PrintPreviewDialog) images.Add(((System.Drawing.Bitmap)page.GetValue(null)).Size);
                        shown.Add(f.GetType().Name);
                        // Every modal form is closed after its type name is recorded, so shown
                        // lists each dialog that appeared.
                        f.Close();
                    }
                };
                timer.Start();
                try
                {
                    Open(frm, new ProjectManager());
                    Field<ToolStripButton>(frm, "dTopToolbar_FilePrint").PerformClick();
                    // Waits up to 100 polls of 100 ms, about 10 s, for the print spooler to report
                    // the job as completed.
                    for (int i = 0; i < 100 && completedJobs() == jobs; i++) System.Threading.Thread.Sleep(100);
                    // Exactly one new completed job; a timeout leaves the count unchanged and
                    // fails here.
                    Assert.Equal(jobs + 1, completedJobs());
                    // Printing from the toolbar must show no dialog at all, neither a printer
                    // selection nor an error.
                    Assert.Empty(shown);

                    // The preview click blocks until the timer closes the preview dialog.
                    Field<ToolStripMenuItem>(frm, "dTopMenu_FilePreview").PerformClick();
                    Assert.Equal(new[] { "PrintPreviewDialog" }, shown);
                    Assert.Equal(new[] { new System.Drawing.Size(1030, 748) }, images);
                    // After the preview closes the static image is null again, so no image is left
                    // over for the next print.
                    Assert.Null(page.GetValue(null));
                }
                finally
                {
                    if (!frm.IsDisposed) frm.Close();
                    File.Delete(path);
                }
            }
        }

        /// <summary>測定していない（MeasureInfo が無い）画面では、印刷・プレビュー・コピーのメニューとツールバーの印刷は使えない</summary>
        [Fact]
        public void PrintIsDisabledUntilThereIsAnAnalysis()
        {
            // The window is opened against a live axis but nothing is measured, so its MeasureInfo
            // stays empty.
            using (var amp = new AmpStandIn.StandInAmplifier(0).Start())
            {
                var project = new ProjectManager();
                var axis = TestHost.Connect(amp);
                project.AxisInfo.Add(axis.AxisNo, axis);
                var frm = new FrmSystemAnalysis();
                frm.OpenKBN = FrmSS00101.OPEN_KBN.AMP;
                frm.Axis = axis;
                try
                {
                    Open(frm, project);
                    // Measuring must be possible while printing is not, so the disabled items
                    // below are not just a result of the whole window being disabled.
                    Assert.True(Field<ToolStripMenuItem>(frm, "dTopMenu_SysAnaMeasure").Enabled);
                    // Each menu name is passed as the failure message, so a failure names the menu
                    // item that was enabled.
                    Assert.All(new[] { "dTopMenu_FilePrint", "dTopMenu_FilePreview", "dTopMenu_FileCopy" },
                        n => Assert.False(Field<ToolStripMenuItem>(frm, n).Enabled, n));
                    Assert.False(Field<ToolStripButton>(frm, "dTopToolbar_FilePrint").Enabled);
                }
                finally
                {
                    if (!frm.IsDisposed) frm.Close();
                    axis.DisConnect();
                }
            }
        }

        /// <summary>
        /// 周波数特性チューニング用の刻み（1 Hz まで 3 点/decade、10 Hz まで 5 点、その上 40 点）で 1-10 Hz を測るとき、測定画面
        /// （Running.FrmExtensions）と同じ歩み方で得る点は上限 10 Hz を超えない（40 点/decade の帯の 10.59 Hz を足さない）
        /// </summary>
        [Fact]
        public void TuningResolutionStopsAtTheUpperFrequency()
        {
            // Lower 1 Hz, upper 10 Hz, using the tuning step table.
            var calc = new Calculation(1, 10, SysAna.DeltaLogIndex.DeltaLogForTuning, 0);
            var freqs = new List<double>();
            // x walks the index range; each call reports the index it actually used, and the next
            // step starts one past it, so no index is measured twice and the loop ends once it
            // passes X_MAX.
            for (int x = calc.X_MIN, used; x <= calc.X_MAX; x = used + 1)
            {
                // The loop's frequencies are collected for the checks below.
                freqs.Add(calc.CalcMeasFrequencyFx(x, out used));
            }
            Assert.Equal(10.0, freqs.Max(), 6);
            // Six points: 1 Hz and then the five 5-per-decade steps from 1.58 to 10 Hz, with
            // nothing above 10.
            Assert.Equal(6, freqs.Count);     // 1 Hz と 1.58, 2.51, 3.98, 6.31, 10 Hz
        }

        /// <summary>
        /// 下限周波数 0（その値を持つアンプや条件ファイル）では対数軸上に始点が無く、どちらの刻みでも範囲は空（X_MIN > X_MAX）になり、
        /// 測定時間の見積もりは 0 で終わる
        /// </summary>
        [Fact]
        public void ZeroLowerFrequencyGivesAnEmptyRange()
        {
            // Both step tables are checked with the same zero lower limit.
            foreach (var index in new[] { SysAna.DeltaLogIndex.DeltaLog10, SysAna.DeltaLogIndex.DeltaLogForTuning })
            {
                // The fourth argument is 10 for the 10 points/decade table and 0 for the tuning
                // table, as the two tables are built here.
                var calc = new Calculation(0, 10, index, index == SysAna.DeltaLogIndex.DeltaLog10 ? 10 : 0);
                // log10 of 0 has no finite value, so there is no starting index and the range
                // comes out reversed.
                Assert.True(calc.X_MIN > calc.X_MAX);
                // An empty range gives an estimated measuring time of 0.
                Assert.Equal(0, calc.CalcMeasTime(10, 5, 10));
            }
        }

        /// <summary>
        /// 測定前のパラメータ読み込み（TabSysAna.Monitor）: アンプとの通信が切れて設定の読み込みが失敗すると、失敗を返す（条件画面は
        /// 古い測定情報で測定を始めない）
        /// </summary>
        [Fact]
        public void MonitorReportsAFailedSettingsRead()
        {
            using (var amp = new AmpStandIn.StandInAmplifier(0).Start())
            {
                var project = new ProjectManager();
                var axis = TestHost.Connect(amp);
                project.AxisInfo.Add(axis.AxisNo, axis);
                var frm = new FrmSystemAnalysis();
                frm.OpenKBN = FrmSS00101.OPEN_KBN.AMP;
                frm.Axis = axis;
                try
                {
                    Open(frm, project);
                    var tab = Field<TabSysAna>(frm, "dInfoTabSysAna");
                    // Sets an extended open-loop measurement record, so Monitor reads the extended
                    // settings into it.
                    Field<ContainerSystemAnalysis>(frm, "container").MeasureInfo = new MeasureInfo { MeasType = SysAna.MeasType.ExtOpen };
                    Assert.True(tab.Monitor());
                    Assert.Equal(10m, Field<ContainerSystemAnalysis>(frm, "container").MeasureInfo.LimitLowerFrequency);
                    amp.Stop();
                    // The same call now reports failure instead of keeping the old values.
                    Assert.False(tab.Monitor());
                }
                finally
                {
                    // Close runs without a disposed check here, because nothing above closes the
                    // window.
                    frm.Close();
                    axis.DisConnect();
                }
            }
        }

        /// <summary>
        /// 拡張測定の条件設定の周波数範囲: アンプの上下限の行が 16 進のデータ型（04）でも、上下限を 16 進として読み込む
        /// </summary>
        [Fact]
        public void FrequencyRangeTakesHexLimitsOfAHexDataType()
        {
            using (var amp = new AmpStandIn.StandInAmplifier(0).Start())
            {
                var axis = TestHost.Connect(amp);
                try
                {
                    // The two rows are taken from the axis's setup address table by the keys
                    // shown.
                    var upper = axis.TBL500SetupApplicationAddress.SelectRow("180", "122");
                    var lower = axis.TBL500SetupApplicationAddress.SelectRow("180", "123");
                    // Both rows are turned into the hexadecimal data type "04" with no decimal
                    // places.
                    foreach (var row in new[] { upper, lower })
                    {
                        row.DataTypeCode = "04";
                        row.PointUnderLen = "0";
                        // Hex 000A is 10 and hex 1388 is 5000, the decimal limits expected below.
                        row.LimitLower = "000A";
                        row.LimitUpper = "1388";
                    }
                    // The range control is created alone, without a dialog, and given the axis and
                    // the two rows.
                    using (var range = new CtrlFreqRangeEdit())
                    {
                        range.SetParamterInfo(axis, upper, lower);
                        // The upper and the lower field each must take 10 to 5000, read as
                        // hexadecimal.
                        Assert.Equal(new[] { 10m, 5000m, 10m, 5000m }, new[] { range.LimitLowerU, range.LimitUpperU, range.LimitLowerL, range.LimitUpperL });
                    }
                }
                finally
                {
                    axis.DisConnect();
                }
            }
        }

        /// <summary>軸の行に可変小数点の欄（末尾 4 欄）が無い解析ファイルも読め、モジュールバージョンはそのまま、桁数は 0 になる</summary>
        [Fact]
        public void AnalysisFileWithoutVariableDecimalFieldsReadsBack()
        {
            // A normal file is written first and then trimmed.
            string path = SaveFirstOrder(100, "00960001");
            try
            {
                // The same encoding the application writes with, so rewriting does not change any
                // other characters.
                var encoding = ApplicationSettingsManager.Instance.ApplicationEncoding;
                var lines = File.ReadAllLines(path, encoding).ToList();
                // The data line follows the [AxisInfo] header line directly.
                int axisRow = lines.IndexOf("[AxisInfo]") + 1;
                // Keeps the first seven comma-separated fields and drops everything after them.
                lines[axisRow] = string.Join(",", lines[axisRow].Split(',').Take(7));
                File.WriteAllLines(path, lines, encoding);
                var reread = new FileManager();
                reread.ReadFileInfo(path);
                // Module version is among the kept fields and reads back unchanged.
                Assert.Equal("0100", reread.ModuleVersion);
                // The missing decimal place count defaults to 0.
                Assert.Equal(0, reread.VariableDecimal1Point);
                Assert.Equal(3, reread.MeasInfo.ResultData.Count);
            }
            finally
            {
                File.Delete(path);
            }
        }

        /// <summary>
        /// Each measurement type maps to a fixed number for the amplifier, and converting back
        /// gives the same type.
        /// </summary>
        [Theory]
        [InlineData(SysAna.MeasType.Normal, 0)]
        [InlineData(SysAna.MeasType.ExtOpen, 1)]
        [InlineData(SysAna.MeasType.ExtClose, 2)]
        [InlineData(SysAna.MeasType.CurrentLoop, 3)]
        public void MeasureTypeWireValueRoundTrips(SysAna.MeasType type, int wire)
        {
            // The type-to-number direction returns a nullable decimal, read through Value.
            Assert.Equal(wire, (int)SysAna.ConvertMeasType(type).Value);
            // The number-to-type direction takes a decimal.
            Assert.Equal(type, SysAna.ConvertMeasType((decimal)wire));
        }

        /// <summary>
        /// The unmapped cases: None has no number, and a number outside the table comes back as
        /// None.
        /// </summary>
        [Fact]
        public void UnknownMeasureTypeHasNoWireValueAndUnknownWireValueIsNone()
        {
            // None converts to null rather than to a number.
            Assert.Null(SysAna.ConvertMeasType(SysAna.MeasType.None));
            // 7 is not among the four numbers tested above.
            Assert.Equal(SysAna.MeasType.None, SysAna.ConvertMeasType(7m));
        }

        /// <summary>
        /// Renders the system-analysis graph into a bitmap and checks that something besides the
        /// background is drawn.
        /// </summary>
        [Fact]
        public void GraphPaintsItsImageIntoTheGraphicsItIsGiven()
        {
            // 枠線の設定でウィンドウが作り直されても、描画は渡された Graphics（ここではビットマップ）へ行く
            using (var graph = new SS06300.Graph.GraphSystemAnalysis { Size = new System.Drawing.Size(600, 400) })
            using (var frm = new Form { ClientSize = new System.Drawing.Size(600, 400) })
            {
                frm.Controls.Add(graph);
                frm.Show();
                Application.DoEvents();
                // The inner plot control is found by name anywhere below the graph.
                var plot = (Control)graph.Controls.Find("graphAnalysis", true).First();
                using (var image = new System.Drawing.Bitmap(plot.Width, plot.Height))
                {
                    plot.DrawToBitmap(image, new System.Drawing.Rectangle(0, 0, plot.Width, plot.Height));
                    // The background colour is sampled at a third of the width and just below a
                    // third of the height.
                    var background = image.GetPixel(plot.Width / 3, plot.Height / 3 + 1);
                    // At least one pixel on the middle row must differ from the background, so
                    // something is drawn there.
                    Assert.Contains(Enumerable.Range(0, plot.Width), x => image.GetPixel(x, plot.Height / 2) != background);
                }
                frm.Close();
            }
        }

        /// <summary>
        /// A torque-limit scale with no parent graph is given a division count and redrawn.
        /// </summary>
        [Fact]
        public void TorqueLimitScaleWithoutItsGraphShowsOnlyTheBackground()
        {
            // 親グラフを渡す前の分割数の変更と再描画は、背景を消すだけで落ちない
            using (var scale = new SS06300.Graph.GraphScaleTorqueLimit())
            {
                // The division count is changed before any graph is attached.
                scale.ScaleDivCount = 2;
                scale.RefleshScale();
                // Without a graph the division height stays 0.
                Assert.Equal(0d, scale.DivHeight);
            }
        }

        /// <summary>
        /// Sets the read mode and a retry count of 2 on the progress message form and checks the
        /// text it then shows.
        /// </summary>
        [Fact]
        public void RunMessageShowsTheRetryCountAfterTheStep()
        {
            using (var frm = new FrmNmlRunMsg())
            {
                // MODE is set before TIMES.
                frm.MODE = FrmNmlRunMsg.MODE_TYPE.Read;
                frm.TIMES = 2;
                var label = frm.Controls.Find("lblMsg", true).First();
                // The retry count is added in brackets after the step text.
                Assert.Equal("Reading data... (retry 2)", label.Text);
            }
        }
    }
}
