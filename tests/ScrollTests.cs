using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00000;
using CalvaVik.SetupSystem.SS00002;
using CalvaVik.SetupSystem.SS00010;
using CalvaVik.SetupSystem.SS00070;
using CalvaVik.SetupSystem.SS00090;
using CalvaVik.SetupSystem.SS00091;
using CalvaVik.SetupSystem.SS00100;
using CalvaVik.SetupSystem.SS06000;
using CalvaVik.SetupSystem.SS06000.Extensions;
using CalvaVik.SetupSystem.SS06000.Graph;
using CalvaVik.SetupSystem.SS06200;
using Xunit;

namespace CalvaVik.SetupSystem.Tests
{
    /// <summary>
    /// xUnit runs tests in the same named collection one at a time; the constructor below sets
    /// process-wide static state (database path, settings singleton, module names), so tests that
    /// share that state must not run in parallel.
    /// </summary>
    [Collection("Communication")]
    public class ScrollTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so this setup runs again before every test.
        /// </summary>
        public ScrollTests()
        {
            DataManager.DatabasePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Database", "AmpDescription.db3");
            TestHost.PlaceShippedFiles("setup.config", Path.Combine("MotorFiles", "MotorVersion"));
            // Creates the settings singleton that later tests read through
            // ApplicationSettingsManager.Instance, including the operation level and the
            // communication manager.
            ApplicationSettingsManager.Create();
            TestHost.SetApplicationVersion();
            // 機能名の表は FrmMain が起動時に設定する（画面タイトルに使う）
            SystemConstant.ModuleNames = new System.Collections.Generic.Dictionary<SystemConstant.Module_Type, string>
            {
                { SystemConstant.Module_Type.OPERATION_SCROLL, "Operation scroll" },
            };
        }

        /// <summary>
        /// Searches the whole control tree under parent by control name. Single throws when there
        /// is no match or more than one, so a renamed or duplicated control fails the test at this
        /// point instead of returning null.
        /// </summary>
        private static T Find<T>(Control parent, string name) where T : Component
        {
            return parent.Controls.Find(name, true).OfType<T>().Single();
        }

        /// <summary>
        /// Keeps the UI thread processing messages for about ms milliseconds, so timers, repaints
        /// and background results posted to the form can run. For example, Pump(200) runs roughly
        /// twenty passes of DoEvents with a 10 ms sleep between them.
        /// </summary>
        private static void Pump(int ms)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (DateTime.Now < end) { Application.DoEvents(); Thread.Sleep(10); }
        }

        private static ProjectManager ProjectWithAxis(AmpStandIn.StandInAmplifier amp)
        {
            var project = new ProjectManager();
            var axis = new AxisManager("1");
            axis.ConnectType = AxisManager.ConnectDeviceType.Network;
            axis.NetworkConnect = "127.0.0.1";
            axis.NetworkPort = amp.Port.ToString();
            project.AxisInfo.Add(axis.AxisNo, axis);
            axis.Connect();
            Assert.True(axis.IsConnected);
            return project;
        }

        /// <summary>
        /// モーダルな画面（保存ダイアログ・確認）をタイマーで答える。保存ダイアログにはファイル名を入れて「保存」を押す。
        /// </summary>
        private static System.Windows.Forms.Timer AnswerDialogs(string saveAs, params Form[] keep)
        {
            // Answers OK to every modal form except a save dialog, which is filled in, and does
            // not collect message texts.
            return AnswerDialogs(saveAs, DialogResult.OK, null, keep);
        }

        /// <summary>
        /// The returned timer keeps answering until it is disposed, so callers wrap the blocking
        /// call in a using block. A WinForms timer ticks only on the UI thread while a message loop
        /// runs; a modal dialog's own loop counts, so the ticks fire while PerformClick or Close is
        /// still blocked.
        /// </summary>
        internal static System.Windows.Forms.Timer AnswerDialogs(string saveAs, DialogResult answer, System.Collections.Generic.List<string> texts, params Form[] keep)
        {
            // A 200 ms interval gives the dialog time to open and build its controls before it is
            // answered.
            var timer = new System.Windows.Forms.Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                // ToArray takes a snapshot of the open forms, because closing a dialog inside the
                // loop changes Application.OpenForms.
                foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                {
                    // Forms in keep, usually the form under test, and modeless forms are skipped;
                    // only a modal form is something the test is waiting on.
                    if (keep.Contains(f) || !f.Modal) continue;
                    Console.WriteLine("dialog: " + f.GetType().FullName + " " + f.Text);
                    // Mono のメッセージボックスは本文を自分で描くので、その欄から読む
                    var body = f.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
                    // The text is recorded only when the caller passed a list and the form has
                    // that private field, so forms other than message boxes add nothing.
                    if (texts != null && body != null) texts.Add((string)body.GetValue(f));
                    // ファイル保存ダイアログ（Mono の画面）: ファイル名の欄に入れて「Save」を押す
                    ComboBox name = All(f).OfType<ComboBox>().FirstOrDefault(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown);
                    Button save = All(f).OfType<Button>().FirstOrDefault(b => b.Text == "Save");
                    // All three must be present. With saveAs null, or on any form that has no such
                    // box and button, the form falls to the plain answer below.
                    if (saveAs != null && name != null && save != null)
                    {
                        name.Text = saveAs;
                        save.PerformClick();
                    }
                    else
                    {
                        // Setting DialogResult on a modal form closes it and makes ShowDialog
                        // return this value to the code that opened it.
                        f.DialogResult = answer;
                    }
                }
            };
            timer.Start();
            return timer;
        }

        /// <summary>
        /// Yields every descendant of root depth first, each control before its children; root
        /// itself is not included. Enumeration is lazy, so a second pass sees the control tree as
        /// it is at that moment.
        /// </summary>
        private static System.Collections.Generic.IEnumerable<Control> All(Control root)
        {
            foreach (Control c in root.Controls)
            {
                yield return c;
                foreach (Control d in All(c)) yield return d;
            }
        }

        /// <summary>
        /// スクロール：スタンドインから採取（開始・停止）、記録をファイルに保存し、オフラインで開き直す。
        /// </summary>
        [Fact]
        public void ScrollRecordsSavesAndReopensOffline()
        {
            object[] recorded;
            // A Guid in the name keeps runs from colliding over the same temporary file.
            string file = Path.Combine(Path.GetTempPath(), "scroll-" + Guid.NewGuid().ToString("N") + ".csv");
            using (var amp = new AmpStandIn.StandInAmplifier(0).Start())
            {
                ProjectManager project = ProjectWithAxis(amp);
                try
                {
                    using (var frm = new FrmOperationScroll())
                    {
                        // FunctionManager.Exec_OperationScroll / execFuncModeless と同じ順
                        frm.OpenKBN = FrmSS00101.OPEN_KBN.AMP;
                        frm.ProjectManager = project;
                        frm.Init();
                        Assert.True(frm.PrepareLoad());
                        frm.Show();
                        Pump(200);
                        var graph = Find<GraphTrace>(frm, "dGraph");
                        // The execute button toggles recording: the first click starts it, the
                        // second one below stops it, and the pump between them leaves about 1.5 s
                        // of samples.
                        Find<Button>(frm, "dGraphScrollExecute").PerformClick();
                        Pump(1500);
                        Find<Button>(frm, "dGraphScrollExecute").PerformClick();
                        Pump(200);
                        Assert.True(graph.DataCount > 0);

                        using (AnswerDialogs(file, frm))
                        {
                            FileMenu(frm, "dTopMenuItemFile_SaveAs").PerformClick();
                        }
                        // Save As must both store the chosen path on the form and write a file
                        // whose first line names the scroll function.
                        Assert.Equal(file, frm.FilePath);
                        Assert.StartsWith("FILE_KBN:OperationScroll", File.ReadAllText(file));
                        // The CH1 series is read after saving, so the later comparison covers the
                        // values as they were written to the file.
                        recorded = graph.GetDatas(true, 1, 0);
                        Assert.NotEmpty(recorded);
                        // 保存済みなので閉じるときに保存の確認は出ない（出れば OK = 閉じない）
                        using (AnswerDialogs(null, frm)) { frm.Close(); }
                        Assert.True(frm.IsDisposed);
                    }

                    // 保存したファイルをオフラインで開く（FunctionManager.Exec_DataWindow と同じ順）
                    using (var frm = new FrmOperationScroll())
                    {
                        // FILE mode loads from FilePath instead of the amplifier. The project is
                        // still passed in, as the form is opened that way when it is launched
                        // normally.
                        frm.OpenKBN = FrmSS00101.OPEN_KBN.FILE;
                        frm.FilePath = file;
                        frm.ProjectFileInfo = null;
                        frm.ProjectManager = project;
                        frm.Init();
                        Assert.True(frm.PrepareLoad());
                        frm.Show();
                        Pump(300);
                        // CH1 の波形が同じ値で戻る
                        Assert.Equal(recorded.Select(Convert.ToDecimal), Find<GraphTrace>(frm, "dGraph").GetDatas(true, 1, 0).Select(Convert.ToDecimal));
                        using (AnswerDialogs(null, frm)) { frm.Close(); }
                        Assert.True(frm.IsDisposed);
                    }
                }
                finally
                {
                    project.AxisInfo["1"].DisConnect();
                }
            }
        }
    
        /// <summary>
        /// Opens the form on the connected amplifier, shows it and pumps 300 ms so the conditions
        /// read from the amplifier can arrive. The caller owns the returned form and disposes it.
        /// </summary>
        private static FrmOperationScroll OpenOnAmp(ProjectManager project)
        {
            // FunctionManager.Exec_OperationScroll / execFuncModeless と同じ順
            var frm = new FrmOperationScroll();
            frm.OpenKBN = FrmSS00101.OPEN_KBN.AMP;
            frm.ProjectManager = project;
            frm.Init();
            Assert.True(frm.PrepareLoad());
            frm.Show();
            Pump(300);
            return frm;
        }

        /// <summary>
        /// 画面のスクロール条件の枠に各 CH の設定が窓の中に見えている（画面の生成中に枠のハンドルが親なしで作られると、枠は窓の外に残り空に見えた）。
        /// </summary>
        private static void AssertShownInPane(Form frm, System.Collections.Generic.IEnumerable<Control> controls, int count)
        {
            // Containment is checked against the tab host's client area in screen coordinates, so
            // a control that is visible but drawn outside the host's window fails the check.
            Control host = Find<TabControl>(frm, "dInformationTabHost");
            System.Drawing.Rectangle pane = host.RectangleToScreen(host.ClientRectangle);
            // The count is checked first, so a missing or extra channel control fails before any
            // single control is inspected. The sequence is enumerated twice; because All is lazy,
            // both passes read the current tree.
            Assert.Equal(count, controls.Count());
            foreach (Control c in controls)
            {
                Assert.True(c.Visible && c.Width > 0 && c.Height > 0, c.GetType().Name);
                Assert.True(pane.Contains(c.RectangleToScreen(c.ClientRectangle)), c.GetType().Name + " lies outside the pane");
            }
        }

        /// <summary>
        /// チャネル：スクロール条件の枠で CH の設定を見て、編集で CH1 を別のアナログ量に変えて適用すると、アンプから読み直した条件に残る。
        /// </summary>
        [Fact]
        public void ScrollConditionsPaneShowsAndAppliesTheChannels()
        {
            using (var amp = new AmpStandIn.StandInAmplifier(0).Start())
            {
                ProjectManager project = ProjectWithAxis(amp);
                try
                {
                    string chosen;
                    using (var frm = OpenOnAmp(project))
                    {
                        Control pane = Find<SS06200.SettingCtrl.ScrollSettings>(frm, "dScrollConditions");
                        // The expected numbers come from the scrollable channel lists, so the test
                        // follows those lists if they change; the pane must show one view per
                        // analog and per digital channel.
                        int analog = ChannelExtensions.ScrollableAnalogChannels.Count(), digital = ChannelExtensions.ScrollableDigitalChannels.Count();
                        AssertShownInPane(frm, All(pane).Where(c => c is SS06200.ChCtrl.AnalogChSettingView || c is SS06200.ChCtrl.DigitalChSettingView), analog + digital);

                        // The edit button swaps the read-only views for editable AnalogChSetting
                        // and DigitalChSetting controls, which are checked by the same rule.
                        Find<Button>(frm, "dSettingsEdit").PerformClick();
                        Pump(200);
                        // CH 設定の部品は内部の型なので型名で探す
                        Control[] analogSettings = All(pane).Where(c => c.GetType().Name == "AnalogChSetting").ToArray();
                        AssertShownInPane(frm, analogSettings.Concat(All(pane).Where(c => c.GetType().Name == "DigitalChSetting")), analog + digital);
                        // Each channel setting is identified by the text of its own dChLabel
                        // label; Single fails if a setting has none or more than one.
                        Func<Control, string> chLabel = c => All(c).OfType<Label>().Single(l => l.Name == "dChLabel").Text;
                        // The labels are sorted as strings and compared with CH1 to CHn. With
                        // three analog channels, for example, the expected list is CH1, CH2, CH3.
                        Assert.Equal(Enumerable.Range(1, analog).Select(n => "CH" + n), analogSettings.Select(chLabel).OrderBy(t => t));

                        // CH1 のアナログ量を選び直して適用（編集ボタンが適用になる）
                        ComboBox selector = All(analogSettings.Single(c => chLabel(c) == "CH1")).OfType<SS06200.ChCtrl.AnalogChSettingSelect>().SelectMany(All).OfType<ComboBox>().Single();
                        // Moves to the next entry and wraps at the end, so the value is sure to
                        // change. With 3 items and index 2 selected, (2 + 1) % 3 gives index 0.
                        selector.SelectedIndex = (selector.SelectedIndex + 1) % selector.Items.Count;
                        chosen = ((SS06200.ChCtrl.AnalogParameterItem)selector.SelectedItem).Display;
                        // In edit mode this same button applies the changes and writes them to the
                        // amplifier.
                        Find<Button>(frm, "dSettingsEdit").PerformClick();
                        Pump(300);
                        // A disabled cancel button shows that the pane has left edit mode after
                        // the apply.
                        Assert.False(pane.Controls.Find("dSettingsCancel", true).Single().Enabled);
                        using (AnswerDialogs(null, frm)) { frm.Close(); }
                    }

                    // 開き直した画面はアンプから条件を読む
                    using (var frm = OpenOnAmp(project))
                    {
                        // This is a new form instance, so the name it shows can only come from the
                        // conditions read back from the amplifier.
                        var view = All(Find<SS06200.SettingCtrl.ScrollSettings>(frm, "dScrollConditions")).OfType<SS06200.ChCtrl.AnalogChSettingView>().Single(v => v.Channel == Channel.AnalogChannel_1);
                        // Only the end of the view's name has to match the chosen entry's display
                        // text.
                        Assert.EndsWith(chosen, view.ParameterName);
                        using (AnswerDialogs(null, frm)) { frm.Close(); }
                    }
                }
                finally
                {
                    project.AxisInfo["1"].DisConnect();
                }
            }
        }

        /// <summary>
        /// 保守レベル：CH2 をアドレス指定（F104 = スタンドインの速度、4 バイト符号付き）、CH3 をモータ速度にして適用し、JOG 中に採取すると両 CH に同じ速度が来る。
        /// </summary>
        [Fact]
        public void AddressChannelScrollsTheAmplifiersMemory()
        {
            // The operation level belongs to the settings singleton, which every test shares, so
            // the old value is kept here and put back in finally.
            var settings = ApplicationSettingsManager.Instance;
            var level0 = settings.OperationLevel;
            using (var amp = new AmpStandIn.StandInAmplifier(0).Start())
            {
                ProjectManager project = ProjectWithAxis(amp);
                try
                {
                    // Maintenance level is needed for address entry on a channel.
                    settings.OperationLevel = settings.OperationLevelList.GetOperationLevelFromName("Maintenance");
                    using (var frm = OpenOnAmp(project))
                    {
                        Control pane = Find<SS06200.SettingCtrl.ScrollSettings>(frm, "dScrollConditions");
                        Find<Button>(frm, "dSettingsEdit").PerformClick();
                        Pump(200);
                        // Looks a channel's setting control up again on each call by its label
                        // text, for example "CH2", so it reflects the pane's current controls.
                        Func<string, Control> ch = n => All(pane).Single(c => c.GetType().Name == "AnalogChSetting" && All(c).OfType<Label>().Single(l => l.Name == "dChLabel").Text == n);
                        // The mode button switches CH2 from picking a named quantity to entering a
                        // memory address with a data type.
                        Find<Button>(ch("CH2"), "dChSettingModeButton").PerformClick();
                        Control address = All(ch("CH2")).OfType<SS06200.ChCtrl.AnalogChSettingAddress>().Single();
                        All(address).OfType<TextBox>().Single().Text = "F104";
                        ComboBox type = All(address).OfType<ComboBox>().Single();
                        // Single fails unless exactly one data type entry has this value, so the
                        // type list must offer a signed 4-byte entry.
                        type.SelectedItem = type.Items.Cast<SS06200.ChCtrl.DataTypeItem>().Single(i => i.Value == BytesLength.Byte4_OnSign);
                        ComboBox selector = All(ch("CH3")).OfType<SS06200.ChCtrl.AnalogChSettingSelect>().SelectMany(All).OfType<ComboBox>().Single();
                        selector.SelectedItem = selector.Items.Cast<SS06200.ChCtrl.AnalogParameterItem>().Single(i => i.Display.StartsWith("Motor speed"));
                        // Applies both channel changes at once, writing them to the amplifier
                        // before recording starts.
                        Find<Button>(frm, "dSettingsEdit").PerformClick();
                        Pump(300);

                        // JOG（試運転 型01）で正方向へ動かしながら採取する
                        foreach (string service in new[] { "A60101", "A60103", "A60104" })
                        {
                            // Each service code is queued as its own request to the axis through
                            // the shared communication manager; the order in the array is the
                            // order they are entered.
                            var req = new SS00050.RequestProcess(project.AxisInfo["1"].AxisNumber);
                            req.SendService.Add(service);
                            settings.CommunicationManager.EntryRequestProcess(req);
                        }
                        var graph = Find<GraphTrace>(frm, "dGraph");
                        Find<Button>(frm, "dGraphScrollExecute").PerformClick();
                        Pump(1500);
                        Find<Button>(frm, "dGraphScrollExecute").PerformClick();
                        Pump(200);
                        // Series 3 is CH3 (motor speed) and series 2 below is CH2 (the address);
                        // the values are taken as decimals so the two can be compared exactly.
                        decimal[] speed = graph.GetDatas(true, 3, 0).Select(Convert.ToDecimal).ToArray();
                        Assert.Contains((decimal)AmpStandIn.StandInAmplifier.JogSpeed, speed);
                        // The address channel has to match the motor speed channel point for
                        // point, which shows the address read the same memory value.
                        Assert.Equal(speed, graph.GetDatas(true, 2, 0).Select(Convert.ToDecimal));
                        // A recording exists, so closing asks about saving; No closes without
                        // saving.
                        using (AnswerDialogs(null, DialogResult.No, null, frm)) { frm.Close(); }
                    }
                }
                finally
                {
                    // Puts back the operation level read at the start, so later tests do not run
                    // at Maintenance level.
                    settings.OperationLevel = level0;
                    project.AxisInfo["1"].DisConnect();
                }
            }
        }

        /// <summary>
        /// チャネル情報タブ：CH の表示レンジの一覧に値が並び（DataSet 経由の項目名は Mono がたどらない）、切替ボタンの絵が見え（不透明な画素がある）、押すと数値入力に替わる。
        /// </summary>
        [Fact]
        public void ChannelTabListsTheRangesAndItsButtonSwitchesTheInput()
        {
            using (var amp = new AmpStandIn.StandInAmplifier(0).Start())
            {
                ProjectManager project = ProjectWithAxis(amp);
                try
                {
                    using (var frm = OpenOnAmp(project))
                    {
                        // Selecting the channel info tab creates and lays out its controls; the
                        // pump gives that time to finish.
                        Find<TabControl>(frm, "dInformationTabHost").SelectedTab = Find<TabPage>(frm, "dChInfoTab");
                        Pump(300);
                        var disp = All(frm).OfType<SS06200.Ctrl.CtrlAnalogDisp>().First();
                        ComboBox range = Find<ComboBox>(disp, "cmbRange");
                        Button button = Find<Button>(disp, "btnAddress");
                        // More than one entry and a decimal SelectedValue show the list was filled
                        // and bound to numeric values rather than left empty.
                        Assert.True(range.Items.Count > 1);
                        Assert.IsType<decimal>(range.SelectedValue);
                        // A fully opaque pixel at (8, 8) of the button's current image shows a
                        // picture is drawn rather than a transparent blank.
                        Assert.Equal(255, ((System.Drawing.Bitmap)button.ImageList.Images[button.ImageIndex]).GetPixel(8, 8).A);
                        // The click swaps the range list for the numeric range entry, dhiRange.
                        button.PerformClick();
                        Assert.True(Find<Control>(disp, "dhiRange").Visible);
                        // The image is checked again because the click may change ImageIndex, and
                        // the new image must also be visible.
                        Assert.Equal(255, ((System.Drawing.Bitmap)button.ImageList.Images[button.ImageIndex]).GetPixel(8, 8).A);
                        using (AnswerDialogs(null, frm)) { frm.Close(); }
                    }
                }
                finally
                {
                    project.AxisInfo["1"].DisConnect();
                }
            }
        }

        /// <summary>
        /// 「スクロール-条件設定」画面でサンプリング周期を変えて OK すると、アンプに書かれ、開き直した画面の採取時間（1000 点分）に出る。
        /// </summary>
        [Fact]
        public void ConditionDialogWritesTheSamplingCycle()
        {
            using (var amp = new AmpStandIn.StandInAmplifier(0).Start())
            {
                ProjectManager project = ProjectWithAxis(amp);
                try
                {
                    // 250 ms を書いて確かめ、元の 200 ms に戻す（後のテストはこの周期で採取する）
                    foreach (int cycle in new[] { 250, 200 })
                    {
                        using (var frm = OpenOnAmp(project))
                        {
                            var seen = new System.Collections.Generic.List<string>();
                            // An inline timer is used here instead of AnswerDialogs because it
                            // must set a value in the condition dialog before pressing OK, and
                            // must record which forms appeared.
                            var timer = new System.Windows.Forms.Timer { Interval = 300 };
                            timer.Tick += (s, e) =>
                            {
                                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToArray())
                                {
                                    seen.Add(f.GetType().Name);
                                    // Only the condition dialog is filled in and confirmed; any
                                    // other modal form is cancelled and its name is still
                                    // recorded.
                                    if (f is SS06200.Dialog.FrmChannelSetting)
                                    {
                                        Find<CalvaVik.SetupSystem.SS00020.ExtUnknownNumberBox>(f, "numSamplingCycle").Value = cycle;
                                        Find<Button>(f, "btnOK").PerformClick();
                                    }
                                    else
                                    {
                                        f.DialogResult = DialogResult.Cancel;
                                    }
                                }
                            };
                            timer.Start();
                            // The setting entry is searched for among the first-level drop-down
                            // items of every top menu item. PerformClick returns only after the
                            // modal dialog closes.
                            Find<MenuStrip>(frm, "dTopMenu").Items.Cast<ToolStripMenuItem>().SelectMany(m => m.DropDownItems.OfType<ToolStripMenuItem>()).Single(i => i.Name == "dTopMenuItemScroll_Setting").PerformClick();
                            timer.Dispose();
                            // Distinct lets the same dialog be seen on more than one tick before
                            // it closes; any other modal form, such as an error message, would add
                            // a second name.
                            Assert.Equal(new[] { "FrmChannelSetting" }, seen.Distinct());
                            using (AnswerDialogs(null, frm)) { frm.Close(); }
                        }
                        using (var frm = OpenOnAmp(project))
                        {
                            // The scrolling time label shows the time for 1000 samples, so 250
                            // gives "250000" and 200 gives "200000".
                            Assert.Equal((cycle * 1000).ToString(), Find<Label>(frm, "dScrollingTime").Text);
                            using (AnswerDialogs(null, frm)) { frm.Close(); }
                        }
                    }
                }
                finally
                {
                    project.AxisInfo["1"].DisConnect();
                }
            }
        }

        /// <summary>
        /// スクロール条件の「設定の読込」: 別の軸で採ったファイルは理由を示して読まず、同じ軸のファイルはその条件を編集中の表示に取り込む。
        /// </summary>
        [Fact]
        public void LoadSettingsTakesOnlyFilesOfTheProjectAxes()
        {
            // Writes a minimal scroll file for the given axis text and sampling cycle, with three
            // analog and three digital channels all tied to that axis, and returns its temporary
            // path.
            Func<string, string, string> scrollFile = (axis, cycle) =>
            {
                string path = Path.Combine(Path.GetTempPath(), "cond-" + Guid.NewGuid().ToString("N") + ".csv");
                File.WriteAllText(path, "FILE_KBN:OperationScroll\r\n[FileInfo]\r\nDate,'1/1/2026 0:00:00 AM'\r\nSetupVer,'001.000'\r\nDBVer,'001.000'\r\n[AxisInfo]\r\n"
                    + "'" + axis + "','','00960001','STANDIN-AMP','STANDIN-MOTOR','??.?.??','00-00-00-00-00-00','0','','0',''\r\n[TraceConditionInfo]\r\nSamplingCycleTime,'" + cycle + "'\r\n"
                    + string.Concat(Enumerable.Range(1, 3).Select(n => "Analog-CH" + n + ",'" + axis + "','0x00','Position','','',''\r\n"))
                    + string.Concat(Enumerable.Range(1, 3).Select(n => "Digital-CH" + n + ",'" + axis + "','0x00','Servo ON','',''\r\n")));
                return path;
            };
            using (var amp = new AmpStandIn.StandInAmplifier(0).Start())
            {
                ProjectManager project = ProjectWithAxis(amp);
                // Only the project's axis "1" is connected, so the "0x2" file belongs to an axis
                // not in the project and the "0x1" file to the axis it has.
                string other = scrollFile("0x2", "100"), same = scrollFile("0x1", "100");
                try
                {
                    using (var frm = OpenOnAmp(project))
                    {
                        var pane = Find<SS06200.SettingCtrl.ScrollSettings>(frm, "dScrollConditions");
                        string before = Find<Label>(frm, "dScrollingTime").Text;
                        // The starting time must differ from "100000" (100 × 1000), or loading the
                        // same-axis file could not be told apart from doing nothing.
                        Assert.NotEqual("100000", before);
                        foreach (string file in new[] { other, same })
                        {
                            var texts = new System.Collections.Generic.List<string>();
                            var timer = new System.Windows.Forms.Timer { Interval = 200 };
                            timer.Tick += (s, e) =>
                            {
                                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToArray())
                                {
                                    var body = f.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
                                    // Message boxes are recorded and confirmed; any other modal
                                    // form is taken to be the open file dialog and is given the
                                    // file name.
                                    if (body != null) { texts.Add((string)body.GetValue(f)); f.DialogResult = DialogResult.OK; continue; }
                                    // ファイルを開くダイアログ（Mono の画面）: ファイル名の欄に入れて「Open」を押す
                                    All(f).OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = file;
                                    All(f).OfType<Button>().First(b => b.Text == "Open").PerformClick();
                                }
                            };
                            timer.Start();
                            // Blocks while the open dialog and any message box run; the timer
                            // answers both.
                            Find<Button>(frm, "dLoadSettings").PerformClick();
                            timer.Dispose();
                            Pump(200);
                            if (file == other)
                            {
                                // The other-axis file must give exactly one message, whose text
                                // matches the MSG_W502 message, and must leave the pane and the
                                // scrolling time untouched.
                                Assert.Equal(new[] { MessageManager.GetMessage("MSG_W502") }, texts);
                                Assert.False(pane.EditMode);
                                Assert.Equal(before, Find<Label>(frm, "dScrollingTime").Text);
                            }
                            else
                            {
                                Assert.Empty(texts);
                                // The same-axis file is loaded into the pane as an unapplied edit,
                                // so EditMode and IsChanged are both set and the time shows 100 ×
                                // 1000.
                                Assert.True(pane.EditMode && pane.IsChanged);
                                Assert.Equal("100000", Find<Label>(frm, "dScrollingTime").Text);
                            }
                        }
                        // Cancelling drops the loaded but unapplied conditions before the form is
                        // closed.
                        Find<Button>(frm, "dSettingsCancel").PerformClick();
                        using (AnswerDialogs(null, frm)) { frm.Close(); }
                    }
                }
                finally
                {
                    project.AxisInfo["1"].DisConnect();
                    // The temporary condition files are deleted even when an assertion fails.
                    File.Delete(other);
                    File.Delete(same);
                }
            }
        }

        /// <summary>
        /// 波形が無いうちは保存・クリアできず、閉じるときも保存を尋ねない。採取すると保存でき、クリアで元に戻る。
        /// </summary>
        [Fact]
        public void NothingToSaveUntilSomethingIsRecorded()
        {
            using (var amp = new AmpStandIn.StandInAmplifier(0).Start())
            {
                ProjectManager project = ProjectWithAxis(amp);
                try
                {
                    using (var frm = OpenOnAmp(project))
                    {
                        var graph = Find<GraphTrace>(frm, "dGraph");
                        // Reads each file menu entry's Enabled state again on every call, so the
                        // same lambda checks the state before recording, after recording and after
                        // clearing.
                        Func<string, bool> enabled = name => FileMenu(frm, name).Enabled;
                        Assert.False(enabled("dTopMenuItemFile_Save") || enabled("dTopMenuItemFile_SaveAs"));
                        Assert.Equal(0, graph.DataCount);

                        // A shorter 0.8 s recording is enough here, as only a non-zero count
                        // matters.
                        Find<Button>(frm, "dGraphScrollExecute").PerformClick();
                        Pump(800);
                        Find<Button>(frm, "dGraphScrollExecute").PerformClick();
                        Pump(200);
                        Assert.True(graph.DataCount > 0);
                        Assert.True(enabled("dTopMenuItemFile_Save") && enabled("dTopMenuItemFile_SaveAs"));

                        // Clearing must empty the graph and disable saving again, the same as
                        // before any recording.
                        Find<MenuStrip>(frm, "dTopMenu").Items.Cast<ToolStripMenuItem>().SelectMany(m => m.DropDownItems.OfType<ToolStripMenuItem>()).Single(i => i.Name == "dTopMenuItemScroll_Clear").PerformClick();
                        Pump(200);
                        Assert.Equal(0, graph.DataCount);
                        Assert.False(enabled("dTopMenuItemFile_Save") || enabled("dTopMenuItemFile_SaveAs"));

                        var texts = new System.Collections.Generic.List<string>();
                        // Answering Cancel with a text list means any save prompt would be
                        // recorded; an empty list together with a disposed form shows the close
                        // asked nothing.
                        using (AnswerDialogs(null, DialogResult.Cancel, texts, frm)) { frm.Close(); }
                        Assert.Empty(texts);
                        Assert.True(frm.IsDisposed);
                    }
                }
                finally
                {
                    project.AxisInfo["1"].DisConnect();
                }
            }
        }

        /// <summary>
        /// Finds a menu entry by name among the first-level drop-down items of every top menu item;
        /// deeper submenus are not searched, and Single fails on a missing or duplicated name.
        /// </summary>
        private static ToolStripMenuItem FileMenu(Form frm, string name)
        {
            return Find<MenuStrip>(frm, "dTopMenu").Items.Cast<ToolStripMenuItem>().SelectMany(m => m.DropDownItems.OfType<ToolStripMenuItem>()).Single(i => i.Name == name);
        }

        /// <summary>
        /// Builds and prepares a form that opens a file in a new, empty project with no axis, but
        /// does not show it; callers show it inside a dialog answerer, so messages raised while
        /// loading can be answered.
        /// </summary>
        private static FrmOperationScroll OpenFile(string path)
        {
            // FunctionManager.Exec_DataWindow と同じ順（プロジェクト・軸なし）
            var frm = new FrmOperationScroll();
            frm.OpenKBN = FrmSS00101.OPEN_KBN.FILE;
            frm.FilePath = path;
            frm.ProjectFileInfo = null;
            // An empty project reproduces opening a file with no project loaded.
            frm.ProjectManager = new ProjectManager();
            frm.Init();
            Assert.True(frm.PrepareLoad());
            return frm;
        }

        /// <summary>
        /// 別の機能のファイル（トレース）や無いファイルはスクロールとして開かず、理由を示して空の画面のまま。
        /// </summary>
        [Fact]
        public void FilesThatAreNoScrollRecordingAreRejected()
        {
            // This file has a valid header for a different function and nothing else, so it is
            // rejected by type rather than by content.
            string trace = Path.Combine(Path.GetTempPath(), "trace-" + Guid.NewGuid().ToString("N") + ".csv");
            File.WriteAllText(trace, "FILE_KBN:OperationTrace\r\n[FileInfo]\r\n");
            string missing = Path.Combine(Path.GetTempPath(), "none-" + Guid.NewGuid().ToString("N") + ".csv");
            // A case whose expected text begins with "MSG_" is checked only for naming the file;
            // any other expected text must equal the message exactly.
            var cases = new[] { Tuple.Create(trace, MessageManager.GetMessage("MSG_W701")), Tuple.Create(missing, "MSG_W039") };
            foreach (var c in cases)
            {
                var texts = new System.Collections.Generic.List<string>();
                using (var frm = OpenFile(c.Item1))
                {
                    // Showing the form starts the load, so the answerer has to be running before
                    // Show to catch the message it raises.
                    using (AnswerDialogs(null, DialogResult.OK, texts, frm))
                    {
                        frm.Show();
                        Pump(500);
                    }
                    // Each rejected file must raise exactly one message.
                    Assert.Single(texts);
                    if (c.Item2.StartsWith("MSG_"))
                        Assert.Contains(c.Item1, texts[0]);
                    else
                        Assert.Equal(c.Item2, texts[0]);
                    // After a rejection the graph holds no data and Save As stays disabled, so
                    // nothing is left to save.
                    Assert.Equal(0, Find<GraphTrace>(frm, "dGraph").DataCount);
                    Assert.False(FileMenu(frm, "dTopMenuItemFile_SaveAs").Enabled);
                    // Closed without an answerer; with no recording, no save prompt is expected to
                    // block here.
                    frm.Close();
                }
            }
        }

        /// <summary>
        /// 採取中に軸の接続が切れると採取を止め、採れた波形はデータファイルとして残る。閉じるときは保存を尋ね、「いいえ」で閉じる。
        /// </summary>
        [Fact]
        public void AxisLostWhileScrollingStopsAndKeepsTheRecording()
        {
            using (var amp = new AmpStandIn.StandInAmplifier(0).Start())
            {
                ProjectManager project = ProjectWithAxis(amp);
                // No try/finally here, as disconnecting the axis is itself the step under test.
                using (var frm = new FrmOperationScroll())
                {
                    frm.OpenKBN = FrmSS00101.OPEN_KBN.AMP;
                    frm.ProjectManager = project;
                    frm.Init();
                    Assert.True(frm.PrepareLoad());
                    frm.Show();
                    Pump(200);
                    var graph = Find<GraphTrace>(frm, "dGraph");
                    Find<Button>(frm, "dGraphScrollExecute").PerformClick();
                    Pump(1000);

                    // Disconnects while the first click has left recording running, after about a
                    // second of samples.
                    project.AxisInfo["1"].DisConnect();
                    Pump(300);
                    int kept = graph.DataCount;
                    Assert.True(kept > 0);
                    // Losing the axis turns the form into a file view, shown by OpenKBN changing
                    // to FILE.
                    Assert.Equal(FrmSS00101.OPEN_KBN.FILE, frm.OpenKBN);
                    Pump(500);
                    // The count stays the same after another 500 ms, which shows recording has
                    // stopped and the samples are kept.
                    Assert.Equal(kept, graph.DataCount);

                    var texts = new System.Collections.Generic.List<string>();
                    // Exactly one message must appear, the save question, and No closes the form
                    // without saving.
                    using (AnswerDialogs(null, DialogResult.No, texts, frm)) { frm.Close(); }
                    Assert.Single(texts);
                    Assert.True(frm.IsDisposed);
                }
            }
        }

        /// <summary>
        /// デジタル CH の信号選択欄：表示される前に渡された信号は、表示（一覧のバインド）の後も残り、変更も通知しない（先頭の項目に替わらない）。
        /// </summary>
        [Fact]
        public void DigitalSignalGivenBeforeShownStays()
        {
            using (var frm = new Form())
            {
                // The control is configured fully before it has a parent or a handle, which is the
                // state this test is about.
                var select = new SS06200.ChCtrl.DigitalChSettingSelect(Channel.DigitalChannel_1);
                select.ParameterItems = new[] { new SS06200.ChCtrl.DigitalParameterItem(1, "SON:Servo ON"), new SS06200.ChCtrl.DigitalParameterItem(2, "INP:In position"), new SS06200.ChCtrl.DigitalParameterItem(3, "ALM:Alarm") };
                var param = new SS06000.Util.ChannelParameter();
                param.InitValues();
                param.ParamType = SS06000.Util.ChannelParameter.SettingType.Select;
                // ParamID 3 matches the third item, "ALM:Alarm", not the first one, so a reset to
                // the first item would show up.
                param.ParamID = 3;
                select.Parameter = param;
                int changed = 0;
                // The handler is attached after Parameter is set, so it counts only changes raised
                // by adding, showing and binding the control.
                select.ParameterChanged += (s, e) => changed++;
                frm.Controls.Add(select);
                frm.Show();
                // One DoEvents pass lets the show and the list binding be processed before the
                // checks.
                Application.DoEvents();
                Assert.Equal(3, select.Parameter.ParamID);
                Assert.Equal("ALM:Alarm", All(select).OfType<ComboBox>().Single().Text);
                Assert.Equal(0, changed);
            }
        }

        /// <summary>
        /// 一度に足す点と一点ずつ足す点が別のスレッドから同時に来ても、総点数はすべての点を数える。
        /// </summary>
        [Fact]
        public void PointTotalCountsPointsAddedFromTwoThreadsAtOnce()
        {
            // Only the point methods and PointTotal are used, so the constructor arguments do not
            // matter to the check.
            var ch = new ChannelProperty(1, System.Drawing.Color.Red, ushort.MaxValue, true, false, 4, 0, false);
            // The second thread adds single points while the test thread adds one-point lists
            // through AddPoints, so the two paths run at the same time.
            var other = new Thread(() => { for (int i = 0; i < 30000; i++) ch.AddPoint(1m); });
            other.Start();
            for (int i = 0; i < 30000; i++) ch.AddPoints(new PointValues { 1m });
            other.Join();
            // 30000 points from each thread make 60000; any lost update between the two threads
            // would give a smaller total.
            Assert.Equal(60000, ch.PointTotal);
        }

        /// <summary>
        /// 測定の一覧：行を右クリックしてメニューの「コメント入力」を選ぶと、その行のコメント欄が編集になる。
        /// </summary>
        [Fact]
        public void CommentMenuEditsTheClickedRowsComment()
        {
            using (var amp = new AmpStandIn.StandInAmplifier(0).Start())
            {
                ProjectManager project = ProjectWithAxis(amp);
                try
                {
                    // The using statement's body is the try itself, so the finally closes the form
                    // before the using disposes it, even when an assertion fails.
                    using (var frm = OpenOnAmp(project))
                    try
                    {
                        Find<Button>(frm, "dGraphScrollExecute").PerformClick();
                        Pump(1000);
                        Find<Button>(frm, "dGraphScrollExecute").PerformClick();
                        Pump(200);
                        var list = Find<DataGridView>(frm, "dMeasureDataList");
                        int comment = list.Columns["dMeasureDataList_CommentColumn"].Index;
                        Assert.True(list.Rows.Count > 0);
                        // The display rectangle of column 0 in the last row; the mouse point below
                        // sits 2 pixels inside its top-left corner.
                        System.Drawing.Rectangle cell = list.GetCellDisplayRectangle(0, list.Rows.Count - 1, false);
                        // Calls one of the form's private event handlers by name through
                        // reflection, with the grid as sender, so the right click and the menu
                        // choice run without real mouse input.
                        Action<string, object> handler = (name, arg) => typeof(FrmOperationScroll).GetMethod(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(frm, new[] { list, arg });
                        // The right-button mouse down gives the form the row under the point,
                        // which the menu handler then edits.
                        handler("dMeasureDataList_MouseDown", new MouseEventArgs(MouseButtons.Right, 1, cell.X + 2, cell.Y + 2, 0));
                        handler("dMeasureInfoContextMenu_InputComment_Click", EventArgs.Empty);
                        Assert.True(list.IsCurrentCellInEditMode);
                        Assert.Equal(comment, list.CurrentCell.ColumnIndex);
                        Assert.Equal(list.Rows.Count - 1, list.CurrentCell.RowIndex);
                        // Ends the edit so the open cell editor does not affect the close that
                        // follows.
                        list.CancelEdit();
                    }
                    finally
                    {
                        // A recording exists, so closing asks about saving; No closes without
                        // saving.
                        using (AnswerDialogs(null, DialogResult.No, null, frm)) { frm.Close(); }
                    }
                }
                finally
                {
                    project.AxisInfo["1"].DisConnect();
                }
            }
        }
    }
}
