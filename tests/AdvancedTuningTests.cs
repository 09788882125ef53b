/*
 * Tests that drive the tuning forms (FrmSS01060_AdvancedTuning, FrmSS01061_FreqResTuning,
 * FrmSS01062 and their result and finish forms) against a StandInAmplifier that each test starts
 * and connects through TestHost.Connect. ShowDialog blocks the test thread, so each test installs
 * a WinForms timer through AnswerDialogs whose callback inspects the open modal forms, clicks
 * wizard buttons or returns a DialogResult. Every answered dialog is recorded in the dialogs list,
 * which the asserts check with Assert.Empty and also print as failure text. The constructor places
 * the config, database path and analysis DLL and creates the settings singletons that every test
 * reads (DataFolder, CommunicationManager). Each test writes amplifier memory or files, asserts on
 * what the forms showed or produced, and in its finally block removes its files and calls
 * axis.DisConnect.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00010;
using CalvaVik.SetupSystem.SS00050;
using CalvaVik.SetupSystem.SS00051.Services;
using CalvaVik.SetupSystem.SS00070;
using CalvaVik.SetupSystem.SS00090;
using CalvaVik.SetupSystem.SS00000;
using CalvaVik.SetupSystem.SS01060;
using CalvaVik.SetupSystem.SS01061;
using CalvaVik.SetupSystem.SS01061.Util;
using CalvaVik.SetupSystem.SS01062;
using Xunit;

namespace CalvaVik.SetupSystem.Tests
{
    /// <summary>アドバンストチューニング（002 SS01060）、周波数特性チューニング（040 SS01061）、推奨値導出チューニング（041 SS01062）をスタンドインに対して動かす。</summary>
    [Collection("Communication")]
    public class AdvancedTuningTests
    {
        /// <summary>
        /// Filled by the AnswerDialogs timer with one entry per answered modal form, formatted
        /// "TypeName Title: body". xUnit creates a new test class instance for each test, so the
        /// list starts empty in every test, and Assert.Empty(dialogs) proves that no unexpected
        /// dialog needed an answer.
        /// </summary>
        private readonly List<string> dialogs = new List<string>();

        /// <summary>
        /// Runs before every test, so each test gets freshly copied files and freshly created
        /// settings and resource managers.
        /// </summary>
        public AdvancedTuningTests()
        {
            // Points the data manager at the database copied into the test output folder
            // (BaseDirectory), not at the folder the host executable runs from.
            DataManager.DatabasePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Database", "AmpDescription.db3");
            TestHost.PlaceShippedFiles(Path.Combine("MotorFiles", "MotorVersion"));
            // 段数設定（PositionTuningModeList）とトレース CH の入った setup.config と今の解析 DLL を実行ファイルのフォルダへ
            foreach (string file in new[] { "setup.config", Path.Combine("PTuning_Analysis", "Analysis.dll") })
            {
                // Application.StartupPath is the folder the forms load from, while BaseDirectory
                // holds this test build's copies, and the two may differ. The process ID suffix
                // gives each concurrently running test process its own temporary copy, so two runs
                // never write the same file.
                string target = Path.Combine(Application.StartupPath, file), copy = target + "." + System.Diagnostics.Process.GetCurrentProcess().Id;
                // CreateDirectory does nothing when the folder already exists; it is needed for
                // the PTuning_Analysis subfolder on the first run.
                Directory.CreateDirectory(Path.GetDirectoryName(target));
                // 読み込んだ DLL をその場で上書きすると、読み込んだテストホスト（他の実行も）が落ちる。写しを作り名前で置き換える
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, file), copy, true);
                // File.Replace needs an existing target, so the first placement into an empty
                // folder moves the copy instead; no backup file is kept.
                if (File.Exists(target)) File.Replace(copy, target, null); else File.Move(copy, target);
            }
            ApplicationSettingsManager.Create();
            SS00004.ExternalResourceManager.Create();
            TestHost.SetApplicationVersion();
        }

        /// <summary>
        /// Reads a field by name through reflection, walking from the runtime type up through its
        /// base types. A private field is visible only through the type that declares it, so
        /// without the loop the fields of a base form class could not be found. Returns the nearest
        /// declaration, casts it to T (a wrong T throws InvalidCastException), and throws
        /// MissingFieldException when no type in the chain declares the name.
        /// </summary>
        private static T Field<T>(object owner, string name)
        {
            for (Type t = owner.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (f != null) return (T)f.GetValue(owner);
            }
            throw new MissingFieldException(owner.GetType().Name, name);
        }

        /// <summary>開いたモーダル画面（keep の型を除く）とメッセージボックスに answer で答え、その題名を残す</summary>
        private Timer AnswerDialogs(DialogResult answer, params Type[] keep)
        {
            // Forms whose exact type is listed in keep map to null, so they stay open and run
            // their own logic. Every other modal form receives the same answer.
            return AnswerDialogs(f => keep.Contains(f.GetType()) ? (DialogResult?)null : answer);
        }

        /// <summary>開いたモーダル画面に answer の答え（null は答えない）を返し、その型・題名・本文を残す</summary>
        private Timer AnswerDialogs(Func<Form, DialogResult?> answer)
        {
            // A System.Windows.Forms.Timer ticks through the UI thread's message loop, so its
            // ticks keep firing inside the nested loop of ShowDialog on the test thread. The
            // caller disposes the returned timer with using, which stops it, so ticks never reach
            // later tests.
            var timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                // Snapshot with ToArray, because setting DialogResult closes a modal form and
                // changes Application.OpenForms during the loop.
                foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                {
                    // Non-modal forms are never passed to the callback. A callback may also act on
                    // a form (click buttons) and return null, which leaves the form open and
                    // unrecorded.
                    DialogResult? a = f.Modal ? answer(f) : null;
                    if (a == null) continue;
                    // Best-effort message text: the first non-empty string instance field of the
                    // form's own type that differs from its caption. GetFields gives no fixed
                    // order and does not include private fields of base types, so this may pick
                    // another string or be null; it only enriches the recorded entry.
                    string body = f.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic)
                        .Where(x => x.FieldType == typeof(string)).Select(x => x.GetValue(f) as string).FirstOrDefault(t => !string.IsNullOrEmpty(t) && t != f.Text);
                    // For example "FrmX Title: message", which is why tests match messages with
                    // EndsWith and form types with StartsWith.
                    dialogs.Add(f.GetType().Name + " " + f.Text + ": " + body);
                    // Setting DialogResult on a modal form closes it, and ShowDialog returns that
                    // value to whoever opened it.
                    f.DialogResult = a.Value;
                }
            };
            timer.Start();
            return timer;
        }

        /// <summary>
        /// 推奨値導出チューニング（アドバンストチューニングと同じ作り方）: 解析 DLL（PTuning_Analysis/Analysis.dll）があれば
        /// 準備が済む。無ければ準備で断り（MSG: 解析モジュールが無い）、周波数特性チューニングの中断ファイルを残す
        /// </summary>
        [Fact]
        public void CheckWizardNeedsTheAnalysisDll()
        {
            // The analysis DLL placed by the constructor; this test renames it temporarily to make
            // it absent.
            string dll = Path.Combine(Application.StartupPath, "PTuning_Analysis", "Analysis.dll");
            using (var amp = new AmpStandIn.StandInAmplifier(0).Start())
            {
                AxisManager axis = TestHost.Connect(amp);
                try
                {
                    // Returns null when no interruption file exists. Deleting an existing one
                    // first lets the next assert show that a successful PrepareLoad does not
                    // create one.
                    string interruption = ATuningUtility.PathFreqInterruptionFile();
                    if (interruption != null) File.Delete(interruption);
                    using (AnswerDialogs(DialogResult.OK))
                    {
                        using (var frm = new FrmSS01062())
                        {
                            frm.Axis = axis;
                            // The recorded dialogs become the failure text, so an unexpected
                            // message explains a false result.
                            Assert.True(frm.PrepareLoad(), string.Join(" | ", dialogs));
                        }
                        Assert.Null(ATuningUtility.PathFreqInterruptionFile());

                        // With the DLL renamed, the second form's PrepareLoad must refuse and
                        // leave the interruption file behind.
                        File.Move(dll, dll + ".away");
                        using (var frm = new FrmSS01062())
                        {
                            frm.Axis = axis;
                            Assert.False(frm.PrepareLoad());
                        }
                    }
                    // EndsWith because each entry begins with the form's type name and caption.
                    Assert.Contains(dialogs, d => d.EndsWith("The analysis module for position tuning was not found."));
                    Assert.NotNull(ATuningUtility.PathFreqInterruptionFile());
                }
                finally
                {
                    // Restores the DLL only when it was renamed, so a failure before the rename
                    // does not throw here and hide the real error.
                    if (File.Exists(dll + ".away")) File.Move(dll + ".away", dll);
                    axis.DisConnect();
                }
            }
        }

        /// <summary>
        /// アドバンストチューニング（FunctionManager.Exec_AdvancedTuning と同じ判定と作り方）: 中断ファイルが無ければ開くとすぐ
        /// 周波数特性チューニングのウィザードを出す。ウィザードをキャンセルで閉じると、アドバンストチューニングも閉じる
        /// </summary>
        [Fact]
        public void AdvancedTuningStartsWithTheFrequencyResponseWizard()
        {
            // Maps every Module_Type value to its own enum name, so each module type has an entry
            // in ModuleNames.
            SystemConstant.ModuleNames = Enum.GetValues(typeof(SystemConstant.Module_Type)).Cast<SystemConstant.Module_Type>().ToDictionary(t => t, t => t.ToString());
            using (var amp = new AmpStandIn.StandInAmplifier(0).Start())
            {
                AxisManager axis = TestHost.Connect(amp);
                try
                {
                    string reason;
                    // Precondition for both wizards: the amplifier state must allow them,
                    // otherwise reason is shown as the failure message.
                    Assert.True(FrmSS01061_FreqResTuning.IsAmpStatusExecutable(axis, out reason), reason);
                    Assert.True(FrmSS01062.IsAmpStatusExecutable(axis, out reason), reason);
                    string interruption = ATuningUtility.PathFreqInterruptionFile();
                    if (interruption != null) File.Delete(interruption);

                    // Set once, from the first page the wizard shows, then compared after the
                    // dialog has closed.
                    string page = null;
                    using (AnswerDialogs(f =>
                    {
                        // The test's own advanced tuning form is never answered; it must close
                        // itself after the wizard is cancelled.
                        if (f is FrmSS01060_AdvancedTuning) return null;
                        if (!(f is FrmSS01061_FreqResTuning)) return DialogResult.Yes;
                        // ユーザと同じく、最初のページが出たら終了ボタンで閉じる
                        object current = Field<object>(f, "currentPage");
                        // The page == null check makes sure Exit is clicked only once, even though
                        // ticks keep arriving while the wizard closes.
                        if (current != null && page == null)
                        {
                            page = ((FrmSS01061_FreqResTuning)f).DestinationPage.ToString();
                            // Closing through the wizard's own Exit button, not through
                            // DialogResult, follows the user's path; the callback returns null so
                            // the timer records nothing.
                            Field<Button>(f, "dNavigate_Exit").PerformClick();
                        }
                        return null;
                    }))
                    using (var frm = new FrmSS01060_AdvancedTuning())
                    {
                        frm.Axis = axis;
                        frm.StartPosition = FormStartPosition.CenterParent;
                        Assert.True(frm.PrepareLoad());
                        frm.ShowDialog();
                        // False after ShowDialog returns shows that the advanced tuning form
                        // closed itself once the wizard was cancelled.
                        Assert.False(frm.Visible);
                    }
                    // Assert.True with a message, not Assert.Equal, so that the recorded dialogs
                    // appear in the failure output.
                    Assert.True(page == "ConditionSetting", page + " | " + string.Join(" | ", dialogs));
                }
                finally
                {
                    axis.DisConnect();
                }
            }
        }

        /// <summary>
        /// 周波数特性チューニングのウィザード（アドバンストチューニングと同じ作り方）: 条件設定ページが加振トルクの制限と
        /// 偏差の警告レベルをアンプから読んで出す。終了ボタンで閉じるとキャンセルで返る
        /// </summary>
        [Fact]
        public void FrequencyResponseWizardShowsTheAmplifierConditions()
        {
            using (var amp = new AmpStandIn.StandInAmplifier(0).Start())
            {
                AxisManager axis = TestHost.Connect(amp);
                try
                {
                    // Values are hexadecimal memory words: 0x0096 is 150 and 0x4E20 is 20000, the
                    // numbers the wizard must show.
                    Write(axis, 0xFD00, 2, "0096");   // 601/020 加振トルクの制限 150 %
                    Write(axis, 0xFD10, 2, "4E20");   // 601/132 偏差の警告レベル 20000
                    decimal? torque = null, warning = null;
                    DialogResult result;
                    using (AnswerDialogs(f =>
                    {
                        var w = f as FrmSS01061_FreqResTuning;
                        if (w == null) return DialogResult.Yes;
                        // Reads both values only on the first tick that has a page, then exits, so
                        // later ticks do not read a closing form.
                        if (torque == null && Field<object>(w, "currentPage") != null)
                        {
                            torque = w.TuningInfo.mTorqueLimit.value;
                            warning = w.TuningInfo.mDevWarningLevel.value;
                            Field<Button>(w, "dNavigate_Exit").PerformClick();
                        }
                        return null;
                    }))
                    using (var wizard = new FrmSS01061_FreqResTuning())
                    {
                        wizard.Axis = axis;
                        wizard.StartPosition = FormStartPosition.CenterParent;
                        Assert.True(wizard.PrepareLoad());
                        result = wizard.ShowDialog();
                    }
                    Assert.True(torque == 150m, torque + " | " + string.Join(" | ", dialogs));
                    Assert.Equal(20000m, warning);
                    // Leaving through Exit makes the wizard's ShowDialog return Cancel.
                    Assert.Equal(DialogResult.Cancel, result);
                }
                finally
                {
                    axis.DisConnect();
                }
            }
        }

        /// <summary>
        /// 周波数特性チューニングのウィザードを次へで最後まで: 条件設定、設定変更、再起動の後、標準測定ページがスタンドインで
        /// システム同定（A6 型32）を測り、057 の変換（freqA）を通して、周波数特性の解析ツール（stubs/FreqResTool）に渡す。
        /// その結果の範囲で拡張測定 2 回（2 回目は解析ツールの拡張解析の範囲）、推奨値ページ（チューニング前と推奨のゲイン）、
        /// 完了ページの次へ（条件 600/000 が 0 なので位置決め調整へ）で閉じる。エラーは出ない
        /// </summary>
        [Fact]
        public void FrequencyResponseWizardRunsToTheCompletePage()
        {
            // Removing the conversion work folder makes sure the output files read later come from
            // this run, not from an earlier one.
            string work = Path.Combine(ApplicationSettingsManager.Instance.DataFolder, "freqA");
            if (Directory.Exists(work)) Directory.Delete(work, true);
            PlaceConversionTools();
            using (var amp = new AmpStandIn.StandInAmplifier(0).Start())
            {
                AxisManager axis = TestHost.Connect(amp);
                try
                {
                    // 0x0032 is 50, the value the recommended list must show as the gain before
                    // tuning.
                    Write(axis, 0x000002, 2, "0032");   // KVP1 速度ループゲイン 50 Hz
                    var pages = new List<string>();
                    var recommended = new List<string>();
                    int completed = 0;
                    // Deadline for the whole wizard run. Once it has passed, every tick clicks
                    // Exit, so a stuck measurement ends the dialog and the page assertion fails
                    // with the visited pages listed.
                    DateTime until = DateTime.Now.AddSeconds(240);
                    DialogResult result;
                    using (AnswerDialogs(f =>
                    {
                        var w = f as FrmSS01061_FreqResTuning;
                        // Any other modal form gets Yes and is recorded, so Assert.Empty later
                        // fails if such a dialog appeared.
                        if (w == null) return f.GetType().Name.StartsWith("FrmNml") || f.GetType().Name.StartsWith("FrmExtensions") ? (DialogResult?)null : DialogResult.Yes;   // 測定中・解析中の画面は自分で閉じる
                        if (Field<object>(w, "currentPage") == null) return null;
                        // Records each destination page once per visit, giving a trail such as
                        // "ConditionSetting > ... > Complete" for the failure message.
                        if (pages.LastOrDefault() != w.DestinationPage.ToString()) pages.Add(w.DestinationPage.ToString());
                        Button next = Field<Button>(w, "dNavigate_Next");
                        // The current page object wraps the page control behind a Page property,
                        // read by reflection.
                        object current = Field<object>(w, "currentPage"), page = current.GetType().GetProperty("Page").GetValue(current);
                        // The recommended list is copied once, the first time the page is seen;
                        // columns 2, 3 and 4 form entries like "name before>after".
                        if (page is SS01061.WizardPages.RecommendedPage && recommended.Count == 0)
                            foreach (DataGridViewRow row in Field<DataGridView>(page, "dRecommendedList").Rows)
                                recommended.Add(row.Cells[2].Value + " " + row.Cells[3].Value + ">" + row.Cells[4].Value);
                        if (DateTime.Now > until) Field<Button>(w, "dNavigate_Exit").PerformClick();
                        else if (page is SS01061.WizardPages.CompletePage) { if (completed++ == 0) w.BeginInvoke(new Action(Field<Button>(page, "btnNext").PerformClick)); }
                        else if (next.Enabled) w.BeginInvoke(new Action(next.PerformClick));
                        return null;
                    }))
                    using (var wizard = new FrmSS01061_FreqResTuning())
                    {
                        wizard.Axis = axis;
                        Assert.True(wizard.PrepareLoad());
                        result = wizard.ShowDialog();
                    }
                    Assert.True(pages.LastOrDefault() == "Complete", string.Join(" > ", pages) + " | " + string.Join(" | ", dialogs));
                    Assert.Equal(DialogResult.OK, result);   // 条件 600/000 が 0（位置決め調整が未処理）: 次へで位置決め調整（041）へ
                    Assert.Empty(dialogs);
                    // 推奨値ページ: 区分 602 のゲイン 4 つ。速度ループゲインはチューニング前（50）と解析ツールの出力 01 の値
                    string[] kvp1 = File.ReadAllLines(Path.Combine(work, SS01061.Properties.Resources.NameFreqExtOutputFile01)).Select(l => l.Split(',')).First(f => f.Length > 3 && f[3] == "KVP1");
                    Assert.DoesNotContain(recommended, r => r.Contains("(Unknown)"));   // 現在値はアンプの電源投入時の標準値
                    // Exactly four recommended rows, and one of them pairs the gain written before
                    // the run with the value from the output file.
                    Assert.True(recommended.Count == 4 && recommended.Contains("Speed loop proportional gain 50>" + Convert.ToInt32(kvp1[2], 16)), string.Join(" | ", recommended));
                }
                finally
                {
                    // Closes any system analysis forms that the wizard left open; ToArray because
                    // closing a form changes OpenForms.
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f is SS06300.FrmSystemAnalysis).ToArray()) f.Close();
                    axis.DisConnect();
                }
            }
        }

        /// <summary>
        /// 標準測定に応答が無い（加振トルク 0）: 解析ツールは結果ファイル 02 に「未完了」と次の周波数レンジを返し、ウィザードは
        /// そのレンジをアンプ（601/025）に書いて測り直す。レンジ 3 でも応答が無いとツールは終了コード 2 で失敗し、ウィザードは
        /// 前の回の出力を使わずに「システム解析を実行できません」で中断する
        /// </summary>
        [Fact]
        public void FrequencyResponseWizardRemeasuresAndStopsWhenTheToolFails()
        {
            string work = Path.Combine(ApplicationSettingsManager.Instance.DataFolder, "freqA");
            // Clears earlier conversion results, so the run cannot pick up files from a previous
            // test.
            if (Directory.Exists(work)) Directory.Delete(work, true);
            PlaceConversionTools();
            using (var amp = new AmpStandIn.StandInAmplifier(0).Start())
            {
                AxisManager axis = TestHost.Connect(amp);
                try
                {
                    // Writes 0x0000, so the measurement gets no excitation and produces no
                    // response.
                    Write(axis, 0xF7A2, 2, "0000");   // 180/020 システム同定の加振トルク 0 %
                    var pages = new List<string>();
                    DialogResult result;
                    using (AnswerDialogs(f =>
                    {
                        var w = f as FrmSS01061_FreqResTuning;
                        // FrmNml forms close themselves; every other modal form, including the
                        // final error message, is answered OK and recorded.
                        if (w == null) return f.GetType().Name.StartsWith("FrmNml") ? (DialogResult?)null : DialogResult.OK;
                        if (Field<object>(w, "currentPage") == null) return null;
                        if (pages.LastOrDefault() != w.DestinationPage.ToString()) pages.Add(w.DestinationPage.ToString());
                        Button next = Field<Button>(w, "dNavigate_Next");
                        if (next.Enabled) w.BeginInvoke(new Action(next.PerformClick));
                        return null;
                    }))
                    using (var wizard = new FrmSS01061_FreqResTuning())
                    {
                        wizard.Axis = axis;
                        Assert.True(wizard.PrepareLoad());
                        result = wizard.ShowDialog();
                    }
                    // The wizard must stop on the standard measurement page and never reach the
                    // extended measurement.
                    Assert.True(pages.LastOrDefault() == "NormalSystemAnalysis", string.Join(" > ", pages) + " | " + string.Join(" | ", dialogs));
                    Assert.Equal(DialogResult.Abort, result);
                    // Assert.Single also requires that exactly one dialog was answered: the error
                    // message, no other.
                    Assert.EndsWith(": The system analysis could not be carried out.", Assert.Single(dialogs));
                    // Reads two bytes at 0xFD02 directly from the amplifier to see the last range
                    // the wizard wrote before giving up.
                    var req = new RequestProcess(axis.AxisNumber);
                    req.SendService.Add(AddressParameterReadService.CreateSendServiceString("FD02", 2));
                    ApplicationSettingsManager.Instance.CommunicationManager.EntryRequestProcess(req);
                    Assert.Equal("0003", AddressParameterReadService.GetValueString(req.RecvService[0]));   // 601/025 周波数レンジ
                }
                finally
                {
                    axis.DisConnect();
                }
            }
        }

        /// <summary>
        /// 推奨値ページ: 追加アンプ一覧にある ID の特別アンプでも、調整前と調整後の AP1 を読み込める（アンプ表は引かない）
        /// </summary>
        [Fact]
        public void RecommendedPageLoadsTheFilesOfAnExtraAmplifier()
        {
            // Before-tuning file in the temporary folder and the extended output file in the freqA
            // folder, the two files the recommended page loads.
            string temp = Path.Combine(ApplicationSettingsManager.Instance.DataFolder, SS01061.Properties.Resources.Name_Directory_Temporary);
            string before = Path.Combine(temp, SS01061.Properties.Resources.Name_File_BeforeTuning);
            string after = Path.Combine(ApplicationSettingsManager.Instance.DataFolder, "freqA", SS01061.Properties.Resources.NameFreqExtOutputFile01);
            // The settings manager's private list of extra amplifier IDs, changed in place; the
            // finally block removes the added ID so other tests do not see it.
            var extraAmps = Field<List<string>>(ApplicationSettingsManager.Instance, "setupConfExtraAmpList");
            using (var amp = new AmpStandIn.StandInAmplifier(0).Start())
            {
                AxisManager axis = TestHost.Connect(amp);
                try
                {
                    // 特別アンプのパラメータファイル: 型式表に無いので、パラメータはアドレスの続いたメモリの並び
                    string ap1 = "FILE_KBN:Parameter\r\n[FileInfo]\r\nAmpID=" + AmpStandIn.StandInAmplifier.AmpId + "\r\n[KeyParameter]\r\n[Parameter]\r\n"
                        + "0x000000,0x02,0x0032\r\n0x000002,0x02,0x0064\r\n";
                    // Both folders may be missing on a clean data folder, and WriteAllText does
                    // not create them.
                    Directory.CreateDirectory(temp);
                    Directory.CreateDirectory(Path.GetDirectoryName(after));
                    File.WriteAllText(before, ap1, System.Text.Encoding.Unicode);   // 調整前は UTF-16、解析ツールの出力は UTF-8
                    // Both files carry the same AmpID and parameters, so before and after differ
                    // only in encoding.
                    File.WriteAllText(after, ap1);
                    extraAmps.Add(AmpStandIn.StandInAmplifier.AmpId);
                    // Marks the connected axis as special, the case whose files the page must load
                    // with the extra amplifier list.
                    axis.IsSpecialAmp = true;
                    bool loaded;
                    using (AnswerDialogs(DialogResult.OK))
                    using (var wizard = new FrmSS01061_FreqResTuning())
                    {
                        wizard.Axis = axis;
                        Assert.True(wizard.PrepareLoad());
                        // The page is created and prepared without showing the wizard, and its
                        // private loader is called directly through reflection; it returns true
                        // when both files load.
                        var page = new SS01061.WizardPages.RecommendedPage();
                        page.PrepareLoad(wizard);
                        loaded = (bool)page.GetType().GetMethod("loadRecommendedParamter", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(page, null);
                        // 表示しなかったウィザードも、閉じたときと同じく軸の状態変化の購読をやめる
                        typeof(Form).GetMethod("OnFormClosed", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(wizard, new object[] { new FormClosedEventArgs(CloseReason.None) });
                    }
                    Assert.True(loaded, string.Join(" | ", dialogs));
                    Assert.Empty(dialogs);
                }
                finally
                {
                    // Cleanup runs even when an assert failed, so the added ID and the two files
                    // cannot affect later tests.
                    extraAmps.Remove(AmpStandIn.StandInAmplifier.AmpId);
                    File.Delete(before);
                    File.Delete(after);
                    axis.DisConnect();
                }
            }
        }

        /// <summary>040 の解析ツール（スタンドイン）を Application.StartupPath/freqA へ</summary>
        private static void PlaceConversionTools()
        {
            // Copies both conversion tools from the test output's freqA folder into
            // StartupPath/freqA, overwriting copies left by earlier runs.
            Directory.CreateDirectory(Path.Combine(Application.StartupPath, "freqA"));
            foreach (string tool in new[] { SS01061.Properties.Resources.NameFreqResNmlConversionTool, SS01061.Properties.Resources.NameFreqResExtConversionTool })
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "freqA", tool), Path.Combine(Application.StartupPath, "freqA", tool), true);
        }

        /// <summary>
        /// アドバンストチューニングの再開: 中断ファイルと周波数特性の設定ファイルがあれば（PTP だけの型でなければ）ウィザードを
        /// 出さずに開始・再開を選ばせる。閉じる確認に「はい」で閉じる
        /// </summary>
        [Fact]
        public void AdvancedTuningOffersResumeAfterAnInterruption()
        {
            // Same module name setup as the other advanced tuning tests.
            SystemConstant.ModuleNames = Enum.GetValues(typeof(SystemConstant.Module_Type)).Cast<SystemConstant.Module_Type>().ToDictionary(t => t, t => t.ToString());
            using (var amp = new AmpStandIn.StandInAmplifier(0).Start())
            {
                AxisManager axis = TestHost.Connect(amp);
                string work = Path.Combine(ApplicationSettingsManager.Instance.DataFolder, SS01061.Properties.Resources.Name_Directory_Temporary);
                // The standard-measurement input file; together with the interruption file it
                // makes the form offer resume.
                string setting = Path.Combine(work, SS01061.Properties.Resources.NameFreqNmlInputFile02);
                try
                {
                    Assert.True(ATuningUtility.CreateFreqInterruptionFile("test"));
                    // Minimal file content "1,0"; it only has to exist for the resume check.
                    File.WriteAllText(setting, "1,0\r\n");
                    bool resumeOffered = false;
                    using (AnswerDialogs(f =>
                    {
                        var frm = f as FrmSS01060_AdvancedTuning;
                        // If the wizard were shown it would be cancelled and recorded, which the
                        // last assert forbids.
                        if (frm == null) return f is FrmSS01061_FreqResTuning ? DialogResult.Cancel : DialogResult.Yes;
                        // Checks the resume button once, on the first tick that finds the form
                        // visible, then closes the form through BeginInvoke outside the tick.
                        if (frm.Visible && !resumeOffered)
                        {
                            resumeOffered = Field<Button>(frm, "btnResume").Visible;
                            frm.BeginInvoke(new Action(frm.Close));
                        }
                        return null;
                    }))
                    using (var frm = new FrmSS01060_AdvancedTuning())
                    {
                        frm.Axis = axis;
                        Assert.True(frm.PrepareLoad());
                        frm.ShowDialog();
                    }
                    Assert.True(resumeOffered, string.Join(" | ", dialogs));
                    // No recorded entry may start with the wizard's type name, which proves the
                    // wizard was never opened.
                    Assert.DoesNotContain(dialogs, d => d.StartsWith(nameof(FrmSS01061_FreqResTuning)));
                }
                finally
                {
                    // Removes both files that made resume available, so later tests start without
                    // an interruption.
                    File.Delete(setting);
                    string interruption = ATuningUtility.PathFreqInterruptionFile();
                    if (interruption != null) File.Delete(interruption);
                    axis.DisConnect();
                }
            }
        }

        /// <summary>
        /// アドバンストチューニングの再開から推奨値導出チューニング（041）を最後まで: 周波数特性の結果（AP1）をアンプへ戻して
        /// 041 を開き、実行で再起動の後、試行ごとにスタンドインの往復 JOG をトリガ付きでトレースして解析 DLL に渡す。
        /// 全ステップが済むと結果画面は完了ページ（測定値・調整後パラメータ）を出し、OK で比較画面、終了で閉じる。エラーは出ない
        /// </summary>
        [Fact]
        public void CheckWizardRunsItsTrialsToTheFinishPage()
        {
            SystemConstant.ModuleNames = Enum.GetValues(typeof(SystemConstant.Module_Type)).Cast<SystemConstant.Module_Type>().ToDictionary(t => t, t => t.ToString());
            using (var amp = new AmpStandIn.StandInAmplifier(0).Start())
            {
                AxisManager axis = TestHost.Connect(amp);
                string work = Path.Combine(ApplicationSettingsManager.Instance.DataFolder, SS01061.Properties.Resources.Name_Directory_Temporary);
                try
                {
                    // Prepares the state that a finished frequency response run leaves: the
                    // setting file, before and after AP1 files read from the amplifier, and an
                    // interruption file, so the advanced tuning form offers resume.
                    Directory.CreateDirectory(work);
                    File.WriteAllText(Path.Combine(work, SS01061.Properties.Resources.NameFreqNmlInputFile02), "1,0\r\n");
                    Assert.True(ATuningUtility.TransferAmpToAp1(Path.Combine(work, SS01061.Properties.Resources.Name_File_BeforeTuning), axis, null));
                    Assert.True(ATuningUtility.TransferAmpToAp1(Path.Combine(work, SS01061.Properties.Resources.NameFreqExtOutputFile01), axis, null));
                    Assert.True(ATuningUtility.CreateFreqInterruptionFile("test"));
                    var clicked = new HashSet<object>();
                    // Clicks a button at most once (HashSet.Add is false for a repeat), only when
                    // it is visible and enabled, and defers the click through BeginInvoke so it
                    // runs after the tick.
                    Action<Form, Button> click = (f, b) => { if (b.Visible && b.Enabled && clicked.Add(b)) f.BeginInvoke(new Action(b.PerformClick)); };
                    // page keeps the last result page type seen; adjusted is captured once, when
                    // the OK button first becomes enabled.
                    string page = null, adjusted = null;
                    var shown = new List<string>();
                    using (AnswerDialogs(f =>
                    {
                        if (f is FrmSS01060_AdvancedTuning) click(f, Field<Button>(f, "btnResume"));
                        else if (f is FrmSS01062)
                        {
                            // The modal form exists before it is shown; its pages are not touched
                            // until it is visible.
                            if (!f.Visible) return null;
                            // 条件設定ページ: 区分 610 の 2 行（テーブル型）の選択欄がページの枠の中に見え、2 つ目の項目を選んで実行する
                            var group = Field<GroupBox>(Field<object>(f, "pageConditionSetting"), "grpSettings");
                            // Every parameter editor on the condition page gets item 1 selected,
                            // but only editors whose selector is visible go into shown.
                            foreach (var edit in group.Controls.OfType<SS01062.WizardPages.Parts.CtrlParameterEdit>())
                            {
                                var select = Field<ComboBox>(Field<Control>(edit, "tblEdit"), "dItemSelect");
                                // Rectangle.Contains(Rectangle) is true only when the selector
                                // lies entirely inside the group box's screen area, so a selector
                                // clipped by the frame is not counted.
                                if (select.Visible && group.RectangleToScreen(group.ClientRectangle).Contains(select.RectangleToScreen(select.ClientRectangle)))
                                    shown.Add(edit.ParameterInfo.ParameterName);
                                select.SelectedIndex = 1;
                            }
                            click(f, Field<Button>(f, "btnRun"));
                        }
                        else if (f is FrmSS01062_Result)
                        {
                            // The first result page hosted in the form; it is null while no page
                            // has been added yet.
                            var finish = f.Controls.OfType<SS01062.WizardPages.BaseResultPage>().FirstOrDefault();
                            page = finish == null ? null : finish.GetType().Name;
                            Button ok = finish == null ? null : Field<Button>(finish, "btnOperation2");
                            if (ok != null && ok.Enabled && adjusted == null)
                            {
                                // Column 1 of the adjusted results table, joined with commas, is
                                // compared later with the final row of the analysis output.
                                var table = (System.Data.DataTable)Field<DataGridView>(finish, "dgvAdjustRes").DataSource;
                                adjusted = string.Join(",", table.Rows.Cast<System.Data.DataRow>().Select(r => r[1]));
                            }
                            if (ok != null) click(f, ok);
                        }
                        else if (f is FrmSS01062_FinishAdvanced) click(f, Field<Button>(f, "dBtnExit"));
                        else if (!(f is FrmSS01062_DuringTuning || f is FrmReboot)) return DialogResult.Yes;
                        return null;
                    }))
                    using (var frm = new FrmSS01060_AdvancedTuning())
                    {
                        frm.Axis = axis;
                        Assert.True(frm.PrepareLoad());
                        frm.ShowDialog();
                    }
                    Assert.True(page == "ResultPageFinish", page + " | " + string.Join(" | ", dialogs));
                    // Distinct because the same editor is seen on every tick, and sorted so that
                    // display order does not matter.
                    Assert.Equal(new[] { "Command memory function", "Tuning mode" }, shown.Distinct().OrderBy(n => n));
                    // 選んだ値（制御指令記憶 1、モード 1）はアンプを経て解析 DLL の条件ファイルの 1・2 行目に入る
                    Assert.Equal(new[] { "1,1", "2,1" }, File.ReadAllLines(Path.Combine(SS01062.File.FileManagerPTuning.GetTemporaryFolderPath(), "PTuning_Input1.csv")).Take(2));
                    // 完了の最終行（ステップの中で整定の最も短い試行）の KP1, KVP1
                    var final = SS01062.File.FileManagerPTuning.LoadOutputFile1(2).Last();
                    // The last output row must be the final, completed one, and the page must have
                    // shown exactly its adjusted parameters.
                    Assert.True(final.IsFinalData);
                    Assert.Equal(SS01062.Data.PTuningAdjustResult.StatusCompletionFlag.Completed, final.CompletionFlag);
                    Assert.Equal(string.Join(",", final.AdjustParameter), adjusted);
                    Assert.Empty(dialogs);
                }
                finally
                {
                    // Removes the interruption file and the whole temporary folder, including the
                    // AP1 files created for this test.
                    string interruption = ATuningUtility.PathFreqInterruptionFile();
                    if (interruption != null) File.Delete(interruption);
                    Directory.Delete(work, true);
                    axis.DisConnect();
                }
            }
        }

        /// <summary>
        /// Writes memory through a direct request; the address is formatted as six hex digits
        /// (0xFD00 gives "00FD00"), len is the byte count and value is a hex string. Any result
        /// other than Success fails the calling test at once.
        /// </summary>
        private static void Write(AxisManager axis, int address, byte len, string value)
        {
            var req = new RequestProcess(axis.AxisNumber);
            req.SendService.Add(AddressParameterWriteService.CreateSendServiceString(address.ToString("X6"), len, value));
            ApplicationSettingsManager.Instance.CommunicationManager.EntryRequestProcess(req);
            Assert.Equal(CommunicationResult.Success, req.Result);
        }
    }
}
