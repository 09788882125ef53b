/*
 * Opens FrmOperationTrace on an axis connected to a StandInAmplifier and drives it as a user
 * would, then checks what reaches the amplifier and what comes back. Some tests preset channel
 * registers by sending address-parameter writes straight to the amplifier before the form loads.
 * Private fields and handlers are reached by reflection up the base-type chain. Modal dialogs
 * opened by a menu click are driven from a WinForms Timer, whose Tick runs inside the dialog's own
 * message loop. A second timer clicks away message boxes so they cannot stall a trace or a file
 * load. A trace started from its menu handler runs on traceThread, and the test pumps messages
 * until the form clears that field.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00000;
using CalvaVik.SetupSystem.SS00010;
using CalvaVik.SetupSystem.SS00070;
using CalvaVik.SetupSystem.SS00090;
using CalvaVik.SetupSystem.SS00100;
using CalvaVik.SetupSystem.SS06100;
using Xunit;
using static CalvaVik.SetupSystem.Tests.TestHost;

namespace CalvaVik.SetupSystem.Tests
{
    [Collection("Communication")]
    public class TraceTests
    {
        /// <summary>
        /// Same preparation as the operation tests. SetApplicationVersion must come after Create,
        /// because it reads ApplicationSettingsManager.Instance.
        /// </summary>
        public TraceTests()
        {
            DataManager.DatabasePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Database", "AmpDescription.db3");
            TestHost.PlaceShippedFiles("setup.config", Path.Combine("MotorFiles", "MotorVersion"));
            ApplicationSettingsManager.Create();
            TestHost.SetApplicationVersion();
            // 機能名の表は FrmMain が起動時に設定する（画面タイトルに使う）
            SystemConstant.ModuleNames = new System.Collections.Generic.Dictionary<SystemConstant.Module_Type, string>
            {
                { SystemConstant.Module_Type.OPERATION_TRACE, "Operation trace" },
            };
        }

        /// <summary>
        /// Walks from the runtime type up through each base type with DeclaredOnly, because
        /// GetField on a derived type does not return a base class's private fields. The first type
        /// declaring the name wins, so a same-named field in a derived class hides the base one.
        /// Throws MissingFieldException when no type in the chain declares it.
        /// </summary>
        private static object Field(object target, string name)
        {
            for (Type t = target.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.DeclaredOnly);
                if (f != null) return f.GetValue(target);
            }
            throw new MissingFieldException(name);
        }

        /// <summary>
        /// Matches non-public instance methods by name and parameter count only. With two overloads
        /// of equal arity, the first one GetMethods returns is used. An exception thrown by the
        /// method arrives wrapped in TargetInvocationException.
        /// </summary>
        private static object Call(object target, string method, params object[] args)
        {
            for (Type t = target.GetType(); t != null; t = t.BaseType)
            {
                MethodInfo m = t.GetMethods(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(x => x.Name == method && x.GetParameters().Length == args.Length);
                if (m != null) return m.Invoke(target, args);
            }
            throw new MissingMethodException(method);
        }

        [Fact]
        public void TraceConditionsLoadAndApplyOnStandIn()
        {
            using (var amp = new AmpStandIn.StandInAmplifier(0).Start())
            {
                AxisManager axis = TestHost.Connect(amp);
                try
                {
                    using (var frm = new FrmOperationTrace())
                    {
                        // AMP mode makes the form load its conditions from the axis. The test
                        // relies on one DoEvents after Show being enough for loading to finish
                        // before displayStatus is checked.
                        frm.OpenKBN = FrmSS00101.OPEN_KBN.AMP;
                        frm.Axis = axis;
                        frm.Show();
                        Application.DoEvents();
                        // Compared through ToString, so the expected text must match the member
                        // name exactly.
                        Assert.Equal("Axis", Field(frm, "displayStatus").ToString());

                        // 条件：トリガ方式シングル、トリガ CH1 を設定パネルで編集して適用（アンプの 070/080 に書く）
                        var settings = (SS06100.SettingCtrl.TraceSettings)Field(frm, "dTraceSettings");
                        settings.EditMode = true;
                        var trigger = (SS06100.SettingCtrl.TraceTriggerSettings)Field(settings, "dSettingTriggerCtrl");
                        // 編集欄はアンプの値を示し（トリガ位置 0 % も空欄にしない）、デジタル CH の選択肢は名前で出る
                        Assert.Equal(trigger.TriggerPosition.ToString(), ((Control)Field(trigger, "dTriggerPositionValue")).Text);
                        // Controls flattens the whole panel. The first control whose type is named
                        // DigitalChSetting is taken, and its first ComboBox is used. GetItemText
                        // applies the combo box's display formatting to the selected item.
                        ComboBox digital = Controls(settings).Where(c => c.GetType().Name == "DigitalChSetting").SelectMany(Controls).OfType<ComboBox>().First();
                        Assert.Contains(":", digital.GetItemText(digital.SelectedItem));
                        trigger.TriggerMode = SS06000.TriggerMode.Single;
                        trigger.TriggerCh = SS06000.Channel.AnalogChannel_1;
                        // IsChanged must be true after the edits and false after Apply, so Apply
                        // both writes the values and clears the changed state.
                        Assert.True(settings.IsChanged);
                        Assert.True(settings.Apply());
                        // traceInfo is read only after Apply, because Apply reloads the form's
                        // copy.
                        var traceInfo = (SS06000.Util.ClsTraceInfo)Field(frm, "traceInfo");
                        // 適用後の再読込はアンプから読み直すので、値がアンプに届いていることも確かめられる
                        Assert.Equal(SS06000.TriggerMode.Single, traceInfo.TriggerMode);
                        Assert.Equal(SS06000.Channel.AnalogChannel_1, traceInfo.TriggerCh);
                        Assert.False(settings.IsChanged);

                        frm.Close();
                    }
                }
                finally
                {
                    axis.DisConnect();
                }
            }
        }

        /// <summary>
        /// 「トレース-条件設定」ダイアログの一覧（トレースモード・トリガ方式・デジタル CH）から選んで OK すると、
        /// アンプに書かれ、開き直した画面（アンプから読む）に出る。
        /// </summary>
        [Fact]
        public void ConditionDialogWritesTheChosenModesToTheAmplifier()
        {
            using (var amp = new AmpStandIn.StandInAmplifier(0).Start())
            {
                AxisManager axis = TestHost.Connect(amp);
                try
                {
                    using (var frm = new FrmOperationTrace())
                    {
                        frm.OpenKBN = FrmSS00101.OPEN_KBN.AMP;
                        frm.Axis = axis;
                        frm.Show();
                        Application.DoEvents();
                        // Names of every modal form seen by the timer, used after the dialog
                        // closes to prove no other modal form appeared.
                        var seen = new System.Collections.Generic.List<string>();
                        string models = null;
                        // The menu click opens the dialog modally and does not return until it
                        // closes. The dialog is therefore driven from this timer, whose Tick the
                        // dialog's message loop dispatches every 300 ms.
                        var timer = new Timer { Interval = 300 };
                        timer.Tick += (s, e) =>
                        {
                            // ToArray takes a snapshot, because setting DialogResult closes a form
                            // and changes OpenForms during the loop.
                            foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToArray())
                            {
                                seen.Add(f.GetType().Name);
                                // Any other modal form is cancelled. It is still recorded, so the
                                // later Distinct check fails the test.
                                if (!(f is SS06100.Dialog.FrmChannelSetting)) { f.DialogResult = DialogResult.Cancel; continue; }
                                // 上端のアンプ・モータ型式は軸のもの
                                var box = (SS00020.CtrlAmpMotorTypeName)Field(f, "ampMotorTypeFlame");
                                models = box.AmpTypeName + "/" + box.MotorTypeName;
                                // 一覧は表の行（モード名）を並べる：トレースモード 6 つ、トリガ方式 3 つ
                                var traceMode = (ComboBox)Field(f, "cmbTraceMode");
                                var triggerMode = (ComboBox)Field(f, "cmbTriggerMode");
                                // Six trace modes and three trigger modes are expected. The
                                // indexes chosen below depend on that order.
                                Assert.Equal(6, traceMode.Items.Count);
                                Assert.Equal(3, triggerMode.Items.Count);
                                traceMode.SelectedIndex = 1;    // 512 点
                                triggerMode.SelectedIndex = 2;  // シングル
                                // Single throws unless exactly one control reports
                                // DigitalChannel_1.
                                var dch1 = (Control)Controls(f).OfType<SS06000.Util.IChannelSettings>().Single(c => c.CH == SS06000.Channel.DigitalChannel_1);
                                // The parameter list is the ComboBox whose parent type is
                                // CtrlDigitalSettingSelect, which tells it apart from the other
                                // combo boxes inside the channel control.
                                ComboBox parameter = Controls(dch1).OfType<ComboBox>().Single(c => c.Parent.GetType().Name == "CtrlDigitalSettingSelect");
                                parameter.SelectedIndex = 1;    // INP
                                ((Button)Field(f, "btnOK")).PerformClick();
                            }
                        };
                        timer.Start();
                        ((ToolStripMenuItem)Field(frm, "dTopMenuItemTrace_ConditionSetting")).PerformClick();
                        // Reached only after the dialog has closed. Disposing the timer stops it
                        // before the second form opens.
                        timer.Dispose();
                        // Distinct collapses repeated ticks that saw the same dialog before it
                        // closed.
                        Assert.Equal(new[] { "FrmChannelSetting" }, seen.Distinct());
                        Assert.Equal("STANDIN-AMP/STANDIN-MOTOR", models);
                        frm.Close();
                    }
                    // A new form loads everything again from the amplifier, so the values checked
                    // here show that the dialog's OK wrote them.
                    using (var frm = new FrmOperationTrace())
                    {
                        frm.OpenKBN = FrmSS00101.OPEN_KBN.AMP;
                        frm.Axis = axis;
                        frm.Show();
                        Application.DoEvents();
                        var traceInfo = (SS06000.Util.ClsTraceInfo)Field(frm, "traceInfo");
                        Assert.Equal(SS06000.TraceMode.Buffering512P, traceInfo.TraceMode);
                        Assert.Equal(SS06000.TriggerMode.Single, traceInfo.TriggerMode);
                        var channels = (System.Data.DataTable)Field(frm, "channelSelectTable");
                        Assert.Equal("01", channels.Select("Channel = '80'").Single()["Value"]);
                        frm.Close();
                    }
                }
                finally
                {
                    axis.DisConnect();
                }
            }
        }

        /// <summary>
        /// メンテナンスレベルでは CH をアドレス指定（"FF"）にできる。アンプでアドレス指定の CH は条件設定ダイアログに
        /// アドレスとデータ型で出て、そこで変えたアドレス・データ型は OK でアンプに書かれる。パラメータ指定に戻した CH は
        /// 例外を出さず、選んだパラメータの単位・範囲がトリガレベルに出て、OK でアンプに書かれる。
        /// </summary>
        [Fact]
        public void ConditionDialogShowsAndWritesAnAddressChannel()
        {
            var settings = ApplicationSettingsManager.Instance;
            // The operation level lives in the shared settings instance, so it is saved here and
            // restored in finally for the tests that follow.
            var level0 = settings.OperationLevel;
            using (var amp = new AmpStandIn.StandInAmplifier(0).Start())
            {
                AxisManager axis = TestHost.Connect(amp);
                try
                {
                    // The first level marked Maintenance is used. First throws if the list has
                    // none.
                    settings.OperationLevel = settings.OperationLevelList.GetAllOperationLevel().First(l => l.Maintenance);
                    // CH1：アドレス F104（速度）、32 ビット符号付き
                    Write(axis, 0xE010, 1, "FF");
                    Write(axis, 0xE020, 4, "0000F104");
                    Write(axis, 0xE040, 1, "06");
                    // CH2：アドレス 2000（アンプ型式）、16 ビット符号付き。ダイアログでパラメータ（トルク）に戻す
                    Write(axis, 0xE011, 1, "FF");
                    Write(axis, 0xE024, 4, "00002000");
                    Write(axis, 0xE041, 1, "03");
                    // Filled inside the Tick handler and checked only after the dialog closes.
                    // They stay null if the dialog never appeared, which makes the later
                    // assertions fail.
                    string shown = null, unit = null, limit = null, torque = null;
                    // Holds any exception from the A click instead of letting it escape the Tick
                    // handler. It must be null once the dialog is closed.
                    Exception thrown = null;
                    using (var frm = new FrmOperationTrace())
                    {
                        frm.OpenKBN = FrmSS00101.OPEN_KBN.AMP;
                        frm.Axis = axis;
                        frm.Show();
                        Application.DoEvents();
                        var timer = new Timer { Interval = 300 };
                        timer.Tick += (s, e) =>
                        {
                            foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToArray())
                            {
                                if (!(f is SS06100.Dialog.FrmChannelSetting)) { f.DialogResult = DialogResult.Cancel; continue; }
                                // Found by the channel reported through IChannelSettings rather
                                // than by control name.
                                var ch1 = Controls(f).Single(c => c is SS06000.Util.IChannelSettings && ((SS06000.Util.IChannelSettings)c).CH == SS06000.Channel.AnalogChannel_1);
                                TextBox address = ch1.Controls.OfType<TextBox>().Single();
                                // Filtering on Visible must leave exactly one ComboBox, or Single
                                // throws.
                                ComboBox type = ch1.Controls.OfType<ComboBox>().Single(c => c.Visible);
                                shown = address.Text + "/" + type.Text;
                                // 2000（アンプ型式）、16 ビット符号付き に変えて OK
                                address.Text = "00002000";
                                // Index 3 is the data type that the settings panel later shows as
                                // 16-bit signed.
                                type.SelectedIndex = 3;
                                ((ComboBox)Field(f, "cmbTriggerMode")).SelectedIndex = 2;  // シングル（1 回で終わる）
                                // CH2 をトリガCH にしてパラメータ指定に戻す（まだ何も選ばれていない）。選んだトルクの単位と範囲がトリガレベルに出る
                                var ch2 = Controls(f).Single(c => c is SS06000.Util.IChannelSettings && ((SS06000.Util.IChannelSettings)c).CH == SS06000.Channel.AnalogChannel_2);
                                // Checking the channel's only RadioButton and clicking its A
                                // button switch it back to parameter mode before any parameter is
                                // chosen. That is the case the test requires not to throw.
                                ch2.Controls.OfType<RadioButton>().Single().Checked = true;
                                try { ch2.Controls.OfType<Button>().Single(b => b.Text == "A").PerformClick(); }
                                catch (Exception ex) { thrown = ex; }
                                ComboBox parameter = ch2.Controls.OfType<ComboBox>().Single(c => c.Visible);
                                // Items are KeyValuePair<string, string>. The one keyed 02 is
                                // taken, and its display text is compared with the unit label
                                // afterwards.
                                var item = parameter.Items.Cast<System.Collections.Generic.KeyValuePair<string, string>>().Single(i => i.Key == "02");
                                parameter.SelectedItem = item;
                                torque = item.Value;
                                // Both labels are read after the item is selected, so they reflect
                                // the trigger channel's new parameter. The expected limit is the
                                // full Int32 range.
                                unit = ((Label)Field(f, "lblUnit")).Text;
                                limit = ((Label)Field(f, "lblLimit")).Text;
                                ((Button)Field(f, "btnOK")).PerformClick();
                            }
                        };
                        timer.Start();
                        ((ToolStripMenuItem)Field(frm, "dTopMenuItemTrace_ConditionSetting")).PerformClick();
                        timer.Dispose();
                        Assert.Equal("0000F104/32-bit signed", shown);
                        Assert.Null(thrown);
                        Assert.Equal("Torque [" + unit + "]", torque);
                        Assert.Equal("(-2147483648 - 2147483647)", limit);
                        // 設定パネルも新しいアドレス・データ型を示す
                        Assert.Contains(Controls(frm), c => c.Text == "Address 00002000 (16-bit signed, 0 decimals)");
                        // アンプに届いたアドレス・データ型でトレースする：CH1 はアンプ型式の先頭 2 バイト "ST"
                        var messages = new System.Collections.Generic.List<string>();
                        // AnswerMessages returns its running Timer, so leaving this using block
                        // stops the polling.
                        using (AnswerMessages(messages))
                        {
                            // The start handler is invoked directly with a null sender. The trace
                            // runs on traceThread, and PumpUntil keeps the UI loop turning until
                            // the form sets that field back to null. After 20 s it fails with the
                            // collected message texts.
                            Call(frm, "dTopMenuItemTrace_Start_Click", null, EventArgs.Empty);
                            Assert.True(PumpUntil(() => Field(frm, "traceThread") == null, 20000), "trace did not finish " + string.Join(";", messages));
                        }
                        var graph = (SS06000.Graph.GraphTrace)Field(frm, "dGraph");
                        // true selects the analog channels. Every point of channel 1 must equal
                        // the value read from the address written in the dialog.
                        object[] ch1 = graph.GetDatas(true, 1, 0);
                        Assert.Equal(256, ch1.Length);
                        Assert.All(ch1, v => Assert.Equal((decimal)0x5354, Convert.ToDecimal(v)));
                        // CH2 はトルク（停止中は 0）
                        Assert.All(graph.GetDatas(true, 2, 0), v => Assert.Equal(0m, Convert.ToDecimal(v)));
                        // 取り込んだデータを保存するかの問いを避けて閉じずに破棄する
                    }
                }
                finally
                {
                    // Restores the level even when an assertion failed, so later tests see the
                    // original operation level.
                    settings.OperationLevel = level0;
                    axis.DisConnect();
                }
            }
        }

        /// <summary>
        /// Depth-first and lazy: each control is followed by all its descendants. The tree is read
        /// when enumerated, not when this is called.
        /// </summary>
        private static System.Collections.Generic.IEnumerable<Control> Controls(Control parent)
        {
            return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Controls(c)));
        }

        /// <summary>開いたメッセージボックスの本文を集めて閉じる（テストが止まらないように）</summary>
        private static Timer AnswerMessages(System.Collections.Generic.List<string> texts)
        {
            // Polls every 50 ms. Only visible forms whose type is named MessageBoxForm are
            // handled.
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.GetType().Name == "MessageBoxForm").ToList())
                {
                    // A box's text is taken as all its private string fields joined with a
                    // vertical bar, so the failure messages show whatever the box held.
                    texts.Add(string.Join("|", box.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic)
                        .Where(f => f.FieldType == typeof(string)).Select(f => (string)f.GetValue(box))));
                    // Clicks the leftmost button, so a box with several choices is always answered
                    // with its first one.
                    box.Controls.OfType<Button>().OrderBy(b => b.Left).First().PerformClick();
                }
            };
            timer.Start();
            return timer;
        }

        private static void Write(AxisManager axis, int address, int size, string hex)
        {
            // The address is formatted as six hex digits, so 0xE010 becomes 00E010, and size is
            // the byte count of the hex value.
            var req = new SS00050.RequestProcess(axis.AxisNumber);
            req.SendService.Add(SS00051.Services.AddressParameterWriteService.CreateSendServiceString(address.ToString("X6"), (byte)size, hex));
            ApplicationSettingsManager.Instance.CommunicationManager.EntryRequestProcess(req);
            // The Result is checked as soon as EntryRequestProcess returns, so each register is
            // confirmed written before the form reads it.
            Assert.Equal(SS00050.CommunicationResult.Success, req.Result);
        }

        [Fact]
        public void TraceRunsOnStandInIsDrawnAndItsFileReopens()
        {
            // A GUID in the name keeps repeated runs from sharing a file. It is deleted in
            // finally.
            string file = Path.Combine(Path.GetTempPath(), "trace-" + Guid.NewGuid().ToString("N") + ".csv");
            using (var amp = new AmpStandIn.StandInAmplifier(0).Start())
            {
                AxisManager axis = TestHost.Connect(amp);
                try
                {
                    // CH 選択（取込条件設定ダイアログが書くレジスタ）：CH2 はアドレス指定でアンプ型式の先頭 2 バイト "ST"、
                    // デジタル CH1 は INP（停止中なので 1）
                    Write(axis, 0xE011, 1, "FF");
                    Write(axis, 0xE024, 4, "00002000");
                    Write(axis, 0xE041, 1, "04");
                    Write(axis, 0xE016, 1, "01");
                    object[] ch2, dch1;
                    var messages = new System.Collections.Generic.List<string>();
                    using (AnswerMessages(messages))
                    using (var frm = new FrmOperationTrace())
                    {
                        frm.OpenKBN = FrmSS00101.OPEN_KBN.AMP;
                        frm.Axis = axis;
                        frm.Show();
                        Application.DoEvents();

                        // 条件：512 点（アナログ 3CH）、周期 1（スタンドインの基準 1 ms ごと）、シングル、トリガ位置 25 %（トリガ前 128 点）
                        var settings = (SS06100.SettingCtrl.TraceSettings)Field(frm, "dTraceSettings");
                        settings.EditMode = true;
                        var method = (SS06100.SettingCtrl.TraceMethodSettings)Field(settings, "dSettingMethodCtrl");
                        method.TraceMode = SS06000.TraceMode.Buffering512P;
                        method.SamplingDivision = 1;
                        var trigger = (SS06100.SettingCtrl.TraceTriggerSettings)Field(settings, "dSettingTriggerCtrl");
                        trigger.TriggerMode = SS06000.TriggerMode.Single;
                        trigger.TriggerCh = SS06000.Channel.AnalogChannel_1;
                        trigger.TriggerPosition = 25;
                        // Apply must succeed before the trace starts, so the trace uses these
                        // conditions.
                        Assert.True(settings.Apply());

                        Call(frm, "dTopMenuItemTrace_Start_Click", null, EventArgs.Empty);
                        var graph = (SS06000.Graph.GraphTrace)Field(frm, "dGraph");
                        Assert.True(PumpUntil(() => Field(frm, "traceThread") == null, 20000), "trace did not finish");
                        // Guards against a trace that finished without data before the point
                        // values are checked.
                        Assert.True(graph.DataCount > 0);
                        ch2 = graph.GetDatas(true, 2, 0);
                        // false selects the digital channels, so index 1 here is digital CH1.
                        dch1 = graph.GetDatas(false, 1, 0);
                        // 512 points, because Buffering512P was applied above.
                        Assert.Equal(512, ch2.Length);
                        Assert.All(ch2, v => Assert.Equal((decimal)0x5354, Convert.ToDecimal(v)));
                        Assert.All(dch1, v => Assert.Equal(1m, Convert.ToDecimal(v)));

                        // The private save method is called with the path directly, which avoids
                        // any file dialog. It must return true.
                        Assert.True((bool)Call(frm, "saveDataFile", file));
                        frm.Close();
                    }

                    // ファイルを開く（FILE モードの画面、openDataFileForm と同じ）
                    using (AnswerMessages(messages))
                    using (var frm = new FrmOperationTrace())
                    {
                        // FILE mode loads the graph from FilePath. messages must stay empty, so
                        // any message box raised while loading fails the test.
                        frm.OpenKBN = FrmSS00101.OPEN_KBN.FILE;
                        frm.FilePath = file;
                        frm.Show();
                        Application.DoEvents();
                        Assert.Empty(messages);
                        var graph = (SS06000.Graph.GraphTrace)Field(frm, "dGraph");
                        // Converting both sides to decimal compares the values regardless of the
                        // boxed numeric type each graph holds.
                        Assert.Equal(ch2.Select(Convert.ToDecimal), graph.GetDatas(true, 2, 0).Select(Convert.ToDecimal));
                        Assert.Equal(dch1.Select(Convert.ToDecimal), graph.GetDatas(false, 1, 0).Select(Convert.ToDecimal));

                        // カーソル：T2 が T1 の 20 点（1 ms 周期で 20 ms）右なら T2 - T1 は正
                        ((CheckBox)Field(frm, "dGraphCursor")).Checked = true;
                        graph.T1Point = 10;
                        graph.T2Point = 30;
                        // Called directly after the points are set, so the cursor table reflects
                        // T1 and T2 before TPeriod is read.
                        Call(frm, "refreshTimeCursorPeriod");
                        var cursor = (SS06000.Cursor.MeasureCursorForm)Field(frm, "cursorForm");
                        Assert.Equal("20.000", cursor.CurrentMeasurementInfo.CursorAttributes.TPeriod);
                        frm.Close();
                    }
                }
                finally
                {
                    axis.DisConnect();
                    // File.Delete does nothing when the file was never written, so a failure
                    // before saving does not throw here.
                    File.Delete(file);
                }
            }
        }

        /// <summary>
        /// 値カーソル：V2 が V1 より上（大きい値）なら、カーソル値の表の差（V2 - V1）は正。
        /// </summary>
        [Fact]
        public void ValueCursorDifferenceIsV2MinusV1()
        {
            using (var amp = new AmpStandIn.StandInAmplifier(0).Start())
            {
                AxisManager axis = TestHost.Connect(amp);
                try
                {
                    using (var frm = new FrmOperationTrace())
                    {
                        frm.OpenKBN = FrmSS00101.OPEN_KBN.AMP;
                        frm.Axis = axis;
                        frm.Show();
                        Application.DoEvents();
                        // No trace is run, so the cursor values come from whatever the form shows
                        // after loading from the amplifier.
                        var graph = (SS06000.Graph.GraphTrace)Field(frm, "dGraph");
                        // 縦座標は上ほど小さいので、V2 を V1 より 20 上に置く
                        graph.V1Location = graph.V2Location + 20;
                        // Called directly after the locations are moved, so the cursor form's
                        // table is refreshed before it is read.
                        Call(frm, "refreshValueCursorValue");
                        var cursor = (SS06000.Cursor.MeasureCursorForm)Field(frm, "cursorForm");
                        // Only channels with both cursor values shown are checked, and at least
                        // one must remain.
                        var values = cursor.CurrentMeasurementInfo.AnalogChValues.Where(v => v.V1Value != string.Empty && v.V2Value != string.Empty).ToList();
                        Assert.NotEmpty(values);
                        // Every difference must parse as a positive decimal. With V2 above V1,
                        // that holds only for V2 minus V1. The failure message lists all three
                        // values.
                        Assert.All(values, v => Assert.True(decimal.Parse(v.VDiffValue) > 0, v.V1Value + " / " + v.V2Value + " / " + v.VDiffValue));
                        frm.Close();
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
